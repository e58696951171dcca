// Stand-in for the Vungle SDK's AdFinishedEventArgs.
public class AdFinishedEventArgs
{
}
