using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

//Module get data from server
#region TransferData
#region Advertise details
[Serializable]
public class AdvertiseVo
{
	public string thumbnailUrl;
	public string appUrl;
}

[Serializable]
public class MoreVo
{
	public string appUrl;
	public string description;
	public string star;
	public string thumbnailUrl;
	public string title;
}

[Serializable]
public class InstallItem
{
	public int id;
	public string name;
	public string description;
	public string iconUrl;
	public string installUrl;
	public int coin;
}

[Serializable]
public class FacebookShare
{
	public string name;
	public string caption;
	public string description;
	public string link;
	public string picture;
}

[Serializable]
public class TwiterShare
{
	public Texture2D twitterImage;
	public string message;
	public string picture;
}

public class FacebookInvite
{
	public string message { get; set; }
}

public class NumberLevelPassedToRate
{
	public string rate_condition = "10";
}

public class LevelAds
{
	public string url = string.Empty;
	public string image = string.Empty;
}

public class SmartMoreApp
{
	public string url = string.Empty;
	public string image = string.Empty;
}

public class DailyReward
{
	public string time;
	public string item;
}
#endregion
#region Reward
public class RateReward
{
	public string url = string.Empty;
	public int coin = 5;
}

public class VideoReward
{
	public int coin = CoinManager.FREECOIN_WATCH_VIDEO;
}
#endregion
#region Data Info
[Serializable]
public class DataInfo
{
	public DataInfo()
	{
		facebook_share = new FacebookShare();
		twiter_share = new TwiterShare();
		facebook_invite = new FacebookInvite();
		number_level_passed_to_rate = new NumberLevelPassedToRate();
		levelAds = new LevelAds();
		daily_reward = new DailyReward();
	}

	public string thumbnailUrl { get; set; }
	public string appUrl { get; set; }
	public FacebookShare facebook_share;
	public FacebookInvite facebook_invite { get; set; }
	public TwiterShare twiter_share;
	public NumberLevelPassedToRate number_level_passed_to_rate { get; set; }
	public LevelAds levelAds { get; set; }
	public DailyReward daily_reward { get; set; }
}
#endregion
[Serializable]
public class RewardInfo
{
	public RewardInfo()
	{
		rate_reward = new RateReward();
		video_reward = new VideoReward();
	}

	public RateReward rate_reward { get; set; }
	public VideoReward video_reward { get; set; }
}
#endregion


#region VELVADOR GlobleVar
[Serializable]
public class AdShow
{
	public string name;
	public long index;

	public AdShow(string name, long index)
	{
		this.name = name;
		this.index = index;
	}
}
#endregion

public class VGLib : MonoBehaviour
{
	public DataInfo dataInfo;
	public RewardInfo rewardInfo;
	public List<SmartMoreApp> smartMoreApps = new List<SmartMoreApp>();
	public string packageName;
	public static VGLib vgLib;

	#region VGVariables

	public string APPID_ANDROID;
	public string APPID_IOS;
	public string APPID_WP;
	public TextAnchor textAnchor = TextAnchor.MiddleCenter;

	private const string urlFreeScreen = "http://promo-server.example/product/index.php/global_advertise/get_android_ad";
	private const string urlMoreApp = "http://promo-server.example/product/index.php/global_advertise/get_more_app";
	private const string urlRate = "http://promo-server.example/product/index.php/global_advertise/get_vote_url";
	private const string urlGetFreeCoin = "http://promo-server.example/product/index.php/coins/get_free_coins";

	private const float INTERSTITIAL_DELAY = 2.0f;

	public int finishLoadedAds = 0;

	public string VERSION_CODE = "1";
	public string VERSION_NAME = "1.0";
	public string UUID = "868048011373016";
	public string MERCHANTID = "1";

	public string RateURL = "";
	public List<MoreVo> MoreApp;
	public List<InstallItem> InstallApp;
	public List<Sprite> IconInstallAppList;
	public Texture2D FullSceenImage;
	public GoogleAnalyticsV3 GA;

	public bool _isInterstitialshow = false;
	private string appId;
	public VungleController VideoAds;
	public List<AdShow> lstBanner = new List<AdShow>();
	public List<AdShow> lstFullScreen = new List<AdShow>();
	public int countRequestBanner = 0;
	public int countRequestInterstitial = 0;
	private int maxRequestFail = 4;
	public int indexBanner = 0;
	public int indexFullScreen = 0;
	public bool openedInterstitial = false;
	private bool onLoaded = false;
	#endregion

	#region Unity functions
	void Awake()
	{
		if (vgLib == null) {
			DontDestroyOnLoad(gameObject);
			vgLib = this;
		} else if (vgLib != this)
			Destroy(gameObject);

		//Init facebook
		if (!Facebook.Unity.FB.IsInitialized) {
			Facebook.Unity.FB.Init(InitCallback, OnHideUnity);
		} else {
			Facebook.Unity.FB.ActivateApp();
		}
	}

	private void InitCallback()
	{
		if (Facebook.Unity.FB.IsInitialized) {
			// Signal an app activation App Event
			Facebook.Unity.FB.ActivateApp();
		} else {
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}

	static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{
	}

	void Start()
	{
		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER")
			.HandleNotificationOpened(HandleNotificationOpened).EndInit();
		PlatformDependent();
		Application.targetFrameRate = 60;
		StartCoroutine(GetFullScreen());
		StartCoroutine(GetMoreApp());
		StartCoroutine(GetFreeCoin());
		VideoAds.InitVungle();
		try {
			GA.StartSession();
			Debug.Log("GA Start");
		} catch {
			Debug.Log("GA not Start");
		}
	}
	#endregion

	#region VELVADOR GlobalFuncVar

	void PlatformDependent()
	{
		#if UNITY_ANDROID
		appId = APPID_ANDROID;
		RateURL = packageName; 
#else
		appId = string.Empty;
		RateURL = string.Empty;
		#endif
	}

	IEnumerator GetFullScreen()
	{
		WWWForm form = new WWWForm();
		form.AddField("appId", appId);
		form.AddField("uuid", UUID);
		form.AddField("merchantId", MERCHANTID);
		form.AddField("versionCode", VERSION_CODE);
		form.AddField("versionName", VERSION_NAME);
		form.AddField("screenWidth", Screen.width.ToString());
		form.AddField("screenHigh", Screen.height.ToString());
		form.AddField("time", PlayerPrefs.GetString("timereward", string.Empty));
		Debug.Log(PlayerPrefs.GetString("timereward", null));
		WWW www = new WWW(urlFreeScreen, form);
		yield return www;
		
		finishLoadedAds++;
		
		Debug.Log("GetFullScreen: " + www.text);
		
		if (www.error == null) {
			var parse = new Parse();
			dataInfo = parse.GetFullScreen(www.text);
			smartMoreApps = parse.smartMoreApps;
			if(dataInfo != null && !string.IsNullOrEmpty(dataInfo.thumbnailUrl)) {
				try {
					StartCoroutine(IELoadImageFullScreen(dataInfo.thumbnailUrl));
				}
				catch {
					finishLoadedAds += 1;
				}
			}
			else 
			{
				finishLoadedAds += 1;
			}
			if (dataInfo != null)
			{
				if(dataInfo.twiter_share != null && !string.IsNullOrEmpty(dataInfo.twiter_share.picture))
				{
					string[] urls = dataInfo.twiter_share.picture.Split(';');
					dataInfo.twiter_share.twitterImage = new Texture2D(1, 1, TextureFormat.RGB24, false);
					string url = urls[UnityEngine.Random.Range(0, urls.Length)];
					StartCoroutine(IELoadImageAndAddToList(url, dataInfo.twiter_share.twitterImage));
				
				}
				PlayerPrefs.SetString("timereward", dataInfo.daily_reward.time);
			} else {
				finishLoadedAds += 1;
			}
		} else {
			finishLoadedAds++;
			
			finishLoadedAds += 1;
		}
		www.Dispose();
	}
	
	IEnumerator IELoadImageFullScreen(string URL)
	{
		if (URL.LastIndexOf('.') != URL.Length - 4) {
			URL = null;
		}
		WWW imgurl = new WWW(URL);
		yield return imgurl;
		finishLoadedAds++;
		if (imgurl.error == null) {
			// create texture
			FullSceenImage = new Texture2D(1, 1, TextureFormat.RGB24, false);
			FullSceenImage.LoadImage(imgurl.bytes);
		} else {
			Debug.Log(imgurl.error);
		}
		imgurl.Dispose();
	}
	
	IEnumerator IELoadImageAndAddToList(string URL, Texture2D destination)
	{
		if (URL.LastIndexOf('.') != URL.Length - 4) {
			URL = null;
		}
		WWW imgurl = new WWW(URL);
		yield return imgurl;
		if (imgurl.error == null) {
			// create texture
			destination.LoadImage(imgurl.bytes);
			finishLoadedAds += 1;
		} else {
			Debug.Log(imgurl.error);
			finishLoadedAds += 1;
		}
		imgurl.Dispose();
	}

	IEnumerator GetMoreApp()
	{
		WWWForm form = new WWWForm();
		form.AddField("appId", appId);
		form.AddField("screenWidth", Screen.width.ToString());
		form.AddField("screenHigh", Screen.height.ToString());
		
		WWW www = new WWW(urlMoreApp, form);
		yield return www;
		finishLoadedAds++;
		if (www.error == null) {
			var parse = new Parse();
			Debug.Log(www.text);
			MoreApp = parse.GetMoreApp(www.text);
		}
		www.Dispose();
	}

	IEnumerator GetRateUrl()
	{
		WWWForm form = new WWWForm();
		form.AddField("appId", appId);
		
		WWW www = new WWW(urlRate, form);
		yield return www;
		if (www.error == null) {
			var parse = new Parse();
			RateURL = parse.GetRateUrl(www.text);
		}
		www.Dispose();
	}

	IEnumerator GetFreeCoin()
	{
		WWWForm form = new WWWForm();
		form.AddField("appId", appId);
		
		WWW www = new WWW(urlGetFreeCoin, form);
		yield return www;
		if (www.error == null) {
			var parse = new Parse();
			Debug.Log(www.text);
			string db = string.Empty;
			InstallApp = parse.GetInstallApp(www.text, ref rewardInfo, ref db);
			
			for (int i = 0; i < InstallApp.Count; i++) {
				IconInstallAppList.Add(null);
			}
			Debug.Log(db);
		}
		www.Dispose();
	}

	public void SendLogScreen(string name)
	{
		try {
			GA.LogScreen(name);
		} catch {
		}
	}

	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id="+ packageName);
		PlayerPrefs.SetInt(CoinManager.KEY_RATE, 10);
	}

	#endregion

	#region Interstitial send statistic

	public void OnInterstitialClosed()
	{
		openedInterstitial = false;
		MusicController.music.SetVolumn(1f);
	}

	public void OnInterstitialLoaded()
	{
		onLoaded = true;
	}

	#endregion

	public void SendEvent(string label, string category = "Social", string action = "Click")
	{
		try {
			GA.LogEvent(new EventHitBuilder()
			                      .SetEventAction(action)
			                      .SetEventCategory(category)
			                      .SetEventLabel(label)
			                      .SetEventValue(1).Validate());
		} catch {
		}
	}

	public bool IsInternetConnection()
	{
		bool val = false;
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || 
		    Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			val = true;
		} 
		return val;
	}

	public IEnumerator HandleSetEnableGetFreeCoinButton(GameObject obj, int timeOut, GameObject replace = null)
	{
		int count = 0;
		while (!CheckHasItemInstall() && count < timeOut) {
			count++;
			yield return new WaitForSeconds(1f);
		}
		if (CheckHasItemInstall()) {
			obj.SetActive(true);
		}
		yield return null;
	}

	public bool CheckHasItemInstall()
	{
		for(int i = 0; i < vgLib.InstallApp.Count; i++) {
			if(vgLib.isItemAvailable(vgLib.InstallApp[i])) {
				return true;
			}
		}
		return false;
	}

	public bool isItemAvailable(InstallItem data)
	{
		if (PlayerPrefs.GetInt("installed-" + data.installUrl, 0) == 0 && data.coin > 0) {
			return true;
		} else {
			return false;
		}
	}
}
