// Stand-in for the Vungle ads SDK: every ad is ready once initialised and is watched to its end in the next frame.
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
			onAdViewedEvent?.Invoke(30, 30);
			onAdFinishedEvent?.Invoke(new AdFinishedEventArgs());
		};
	}
}
