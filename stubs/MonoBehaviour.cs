// Stand-in for UnityEngine.MonoBehaviour: coroutines and Invoke run in Engine's frames.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	internal bool awoken, started;

	public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

	public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

	IEnumerator Later(string methodName, float time)
	{
		yield return new WaitForSeconds(time);
		Engine.Call(this, methodName);
	}
}
