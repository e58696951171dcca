// Stand-in for the OneSignal SDK's OSNotificationOpenedResult.
public class OSNotificationOpenedResult
{
}
