// Stand-in for the Facebook SDK's FB: prints what it is asked.
namespace Facebook.Unity;

public static class FB
{
	public static bool IsInitialized { get; private set; }

	public static void Init(Action onInitComplete, Action<bool> onHideUnity)
	{
		IsInitialized = true;
		onInitComplete();
	}

	public static void ActivateApp() => Console.WriteLine("FB ActivateApp");

	public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) => Console.WriteLine("FB event " + logEvent + " " + string.Join(" ", parameters));
}
