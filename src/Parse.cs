/*
 * Turns the server's JSON text into game data with Newtonsoft.Json. ReadObject yields null for
 * text that isn't a JSON object, and each caller maps that to null, an empty list or a null URL.
 * GetMoreApp deserializes directly and expects an array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Parse.
/// reads the promo server's JSON answers into the classes of VGLib.
/// </summary>
public class Parse
{
	public List<SmartMoreApp> smartMoreApps = new List<SmartMoreApp>();

	public DataInfo GetFullScreen(string text)
	{
		JObject json = ReadObject(text);
		if (json == null) {
			return null;
		}
		// The earlier list is kept when the answer has no smartMoreApps.
		smartMoreApps = json["smartMoreApps"]?.ToObject<List<SmartMoreApp>>() ?? smartMoreApps;
		return json.ToObject<DataInfo>();
	}

	public List<MoreVo> GetMoreApp(string text)
	{
		return JsonConvert.DeserializeObject<List<MoreVo>>(text);
	}

	/// <summary>
	/// On unreadable text rewardInfo keeps the caller's value and db gets a note. Otherwise
	/// rewardInfo is read from the whole object, and db sums up the offer count and both rewards.
	/// </summary>
	public List<InstallItem> GetInstallApp(string text, ref RewardInfo rewardInfo, ref string db)
	{
		JObject json = ReadObject(text);
		if (json == null) {
			db = "GetInstallApp: no offers read";
			return new List<InstallItem>();
		}
		rewardInfo = json.ToObject<RewardInfo>();
		List<InstallItem> items = json["InstallApp"]?.ToObject<List<InstallItem>>() ?? new List<InstallItem>();
		db = "GetInstallApp: " + items.Count + " offers, rate reward " + rewardInfo.rate_reward.coin + ", video reward " + rewardInfo.video_reward.coin;
		return items;
	}

	public string GetRateUrl(string text)
	{
		return (string)ReadObject(text)?["url"];
	}

	private JObject ReadObject(string text)
	{
		try {
			return JToken.Parse(text) as JObject;
		} catch (JsonReaderException) {
			return null;
		}
	}
}
