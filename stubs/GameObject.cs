// Stand-in for UnityEngine.GameObject: its transform is always a RectTransform.
namespace UnityEngine;

public class GameObject : Object
{
	internal bool active = true, kept;
	internal readonly List<Component> components = new List<Component>();

	public GameObject(string name = "New Game Object")
	{
		this.name = name;
		components.Add(new RectTransform { gameObject = this });
		Engine.objects.Add(this);
	}

	public Transform transform => (Transform)components[0];
	public bool activeSelf => active;
	public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	/// <summary>
	/// Exact names only; Unity's Find also takes slash paths.
	/// </summary>
	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		Engine.Fill(c);
		components.Add(c);
		if (activeInHierarchy && c is MonoBehaviour b)
			Engine.Enable(b);
		return c;
	}

	/// <summary>
	/// Only activation calls anything; Unity also calls OnDisable when deactivating.
	/// </summary>
	public void SetActive(bool value)
	{
		bool was = activeInHierarchy;
		active = value;
		if (!was)
			Engine.Wake(this);
	}

	public void SendMessage(string methodName)
	{
		bool received = false;
		foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			received |= Engine.Call(b, methodName);
		if (!received)
			Debug.Log("SendMessage " + methodName + " has no receiver!");
	}
}
