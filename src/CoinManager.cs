/// <summary>
/// Shared constants; the rating result is stored in PlayerPrefs under KEY_RATE.
/// </summary>
public class CoinManager
{
	public const int FREECOIN_WATCH_VIDEO = 5;
	public const string KEY_RATE = "rate";
}
