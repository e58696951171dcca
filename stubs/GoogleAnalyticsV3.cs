// Stand-in for the Google Analytics plugin: prints what it is asked.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession()
	{
	}

	public void LogScreen(string title) => Console.WriteLine("GA screen " + title);

	public void LogEvent(EventHitBuilder builder) => Console.WriteLine($"GA event {builder.category} / {builder.action} / {builder.label} / {builder.value}");
}
