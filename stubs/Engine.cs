// Stand-in for the Unity engine's player loop, which the host (example/, tests/) drives: scenes, frames, coroutines and life cycle.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	public static readonly List<GameObject> objects = new List<GameObject>();
	public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
	internal static Action later;
	static readonly List<(MonoBehaviour owner, IEnumerator body, int frame, float due)> routines = new();
	static int frame;
	const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void Press(KeyCode key) => keys.Add(key);

	public static void Frame()
	{
		frame++;
		Action due = later;
		later = null;
		Run(() => due?.Invoke());
		MonoBehaviour[] live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		foreach (MonoBehaviour b in live) {
			if (!b.started && b.gameObject.activeInHierarchy) {
				b.started = true;
				Call(b, "Start");
			}
		}
		foreach (MonoBehaviour b in live) {
			if (b.gameObject.activeInHierarchy)
				Call(b, "Update");
		}
		foreach (var r in routines.ToArray()) {
			if (r.frame < frame && Time.time + 0.001f >= r.due && routines.Remove(r))
				Step(r);
		}
		keys.Clear();
		// Time moves by a fixed 1/targetFrameRate, or 1/60 when that is unset, and ignores
		// timeScale, so WaitForSeconds here runs unscaled; Unity advances by the measured, scaled
		// frame time.
		Time.time += 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
	}

	public static void Wait(float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end;)
			Frame();
	}

	public static void Reset()
	{
		objects.Clear();
		routines.Clear();
		PlayerPrefs.values.Clear();
		Vungle.onAdStartedEvent = null;
		Vungle.onAdFinishedEvent = null;
		Vungle.onAdViewedEvent = null;
		Vungle.onCachedAdAvailableEvent = null;
		later = null;
		Time.time = 0;
	}

	internal static void StartRoutine(MonoBehaviour owner, IEnumerator body) => Step((owner, body, 0, 0));

	static void Step((MonoBehaviour owner, IEnumerator body, int frame, float due) r)
	{
		if (r.owner.gameObject.activeInHierarchy && Run(() => r.body.MoveNext()))
			routines.Add((r.owner, r.body, frame, r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0));
	}

	/// <summary>
	/// Prints only the exception's type and message, where Unity also logs the stack trace.
	/// </summary>
	static bool Run(Func<bool> step)
	{
		try {
			return step();
		} catch (Exception e) {
			e = e is TargetInvocationException ? e.InnerException : e;
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
			return false;
		}
	}

	static void Run(Action step) => Run(() => { step(); return true; });

	internal static bool Call(MonoBehaviour b, string method)
	{
		MethodInfo m = b.GetType().GetMethod(method, Flags);
		if (m != null)
			Run(() => m.Invoke(b, null));
		return m != null;
	}

	internal static void Wake(GameObject go)
	{
		if (!go.activeInHierarchy)
			return;
		foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			Enable(b);
		foreach (Transform child in go.transform.children.ToArray())
			Wake(child.gameObject);
	}

	internal static void Enable(MonoBehaviour b)
	{
		if (!b.awoken) {
			b.awoken = true;
			Call(b, "Awake");
		}
		Call(b, "OnEnable");
	}

	// Unity's serializer fills public lists, arrays and [Serializable] classes that are no UnityEngine.Object.
	internal static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			Type t = f.FieldType;
			if (f.GetValue(c) != null)
				continue;
			if (t.IsArray)
				f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || t.IsDefined(typeof(SerializableAttribute), false) && t.IsClass && t != typeof(string) && !typeof(Object).IsAssignableFrom(t))
				f.SetValue(c, Activator.CreateInstance(t));
		}
	}

	internal static GameObject Clone(GameObject original)
	{
		var map = new Dictionary<object, object>();
		GameObject copy = Copy(original, map);
		copy.name += "(Clone)";
		foreach (Component c in map.Values.OfType<Component>()) {
			for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(Flags | BindingFlags.DeclaredOnly)) {
					if (f.GetValue(c) is object v && map.TryGetValue(v, out object to))
						f.SetValue(c, to);
				}
			}
		}
		Wake(copy);
		return copy;
	}

	static GameObject Copy(GameObject original, Dictionary<object, object> map)
	{
		var copy = new GameObject(original.name) { active = original.active };
		map[original] = copy;
		copy.components.Clear();
		foreach (Component c in original.components) {
			var cc = (Component)c.Copy();
			if (cc is MonoBehaviour b)
				b.awoken = b.started = false;
			map[c] = cc;
			copy.components.Add(cc);
		}
		copy.transform.parentTransform = null;
		copy.transform.children = new List<Transform>();
		foreach (Transform child in original.transform.children) {
			Transform t = Copy(child.gameObject, map).transform;
			t.parentTransform = copy.transform;
			copy.transform.children.Add(t);
		}
		return copy;
	}

	internal static void Remove(GameObject go)
	{
		objects.Remove(go);
		foreach (Transform child in go.transform.children)
			Remove(child.gameObject);
	}

	/// <summary>
	/// Builds the scene at once; Unity's LoadScene completes it in the next frame.
	/// </summary>
	internal static void Load(string scene)
	{
		foreach (GameObject o in objects.ToArray()) {
			if (o.transform.parent == null && !o.kept)
				Object.Destroy(o);
		}
		scenes[scene]();
	}
}
