// Stand-in for the OneSignal push SDK: prints what it is asked.
public class OneSignal
{
	public static OneSignal StartInit(string appId, string googleProjectNumber)
	{
		Console.WriteLine("OneSignal StartInit " + appId);
		return new OneSignal();
	}

	public OneSignal HandleNotificationOpened(Action<OSNotificationOpenedResult> handler) => this;

	public void EndInit()
	{
	}
}
