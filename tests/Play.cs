using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Play.
/// starts the game through the example's scenes on the engine stand-in, and keeps what it prints.
/// </summary>
public static class Play
{
	public static StringWriter output;

	public static void Start(bool online = true)
	{
		Engine.Reset();
		VGLib.vgLib = null;
		Environment.SetEnvironmentVariable("WWW_ROOT", online ? Path.GetFullPath("../../../../stubs/web", AppContext.BaseDirectory) : null);
		Environment.SetEnvironmentVariable("DEVICE_ORIENTATION", null);
		Environment.SetEnvironmentVariable("VIDEO_WATCHED", null);
		Console.SetOut(output = new StringWriter());
		Scenes.Register();
		SceneManager.LoadScene("LoadingScene");
	}

	public static void Click(string name, string method)
	{
		GameObject.Find(name).SendMessage(method);
		Engine.Frame();
	}

	public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
