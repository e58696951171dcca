// Stand-in for UnityEngine.Component.
namespace UnityEngine;

public class Component : Object
{
	/// <summary>
	/// Settable field; Unity's gameObject is a read-only property.
	/// </summary>
	public GameObject gameObject;

	public Transform transform => gameObject.transform;

	public T GetComponent<T>() => gameObject.GetComponent<T>();
}
