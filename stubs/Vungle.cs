// Stand-in for the Vungle ads SDK: every ad is ready once initialised and is closed in the next frame, its 30-second video watched for VIDEO_WATCHED seconds (to its end when unset).
using UnityEngine;

public static class Vungle
{
	public static Action onAdStartedEvent, onCachedAdAvailableEvent;
	public static Action<AdFinishedEventArgs> onAdFinishedEvent;
	public static Action<double, double> onAdViewedEvent;
	static bool initialized;

	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		Console.WriteLine("Vungle init " + androidAppId);
		initialized = true;
		Engine.later += () => onCachedAdAvailableEvent?.Invoke();
	}

	public static bool isAdvertAvailable() => initialized;

	public static void playAd(bool incentivized, string user, int orientation)
	{
		Console.WriteLine("Vungle playAd");
		onAdStartedEvent?.Invoke();
		Engine.later += () => {
			onAdViewedEvent?.Invoke(double.TryParse(Environment.GetEnvironmentVariable("VIDEO_WATCHED"), out double watched) ? watched : 30, 30);
			onAdFinishedEvent?.Invoke(new AdFinishedEventArgs());
		};
	}
}
