// Stand-in for UnityEngine.Object.
namespace UnityEngine;

public class Object
{
	public string name;

	internal Object Copy() => (Object)MemberwiseClone();

	public static GameObject Instantiate(GameObject original) => Engine.Clone(original);

	public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

	/// <summary>
	/// Immediate; Unity destroys it at frame end.
	/// </summary>
	public static void Destroy(Object obj)
	{
		if (obj is GameObject go) {
			go.active = false;
			go.transform.SetParent(null);
			Engine.Remove(go);
		}
	}
}
