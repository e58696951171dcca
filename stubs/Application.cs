// Stand-in for UnityEngine.Application: online while WWW_ROOT is set.
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Application
{
	public static int targetFrameRate = -1;

	public static NetworkReachability internetReachability => Environment.GetEnvironmentVariable("WWW_ROOT") == null ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;

	public static void LoadLevel(string name) => SceneManager.LoadScene(name);

	/// <summary>
	/// Prints the URL; Unity opens it instead.
	/// </summary>
	public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}
