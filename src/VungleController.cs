/*
 * Sets up Vungle video ads and rewards a finished viewing with coins. InitVungle registers the SDK
 * event handlers and is called again after each ad ends. A view counts when it ends within two
 * seconds of the video's length. AddCoin saves the new total at once and then animates three coin
 * labels counting up from the old value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class VungleController : MonoBehaviour
{
	public CartController shop;
	public string androidAppID;
	public string iosAppID;
	public Text[] CoinText;

	public void InitVungle()
	{
		// Each handler is removed before it is added, so the repeated calls from adFinished never
		// leave a handler subscribed twice.
		Vungle.init(androidAppID, iosAppID, string.Empty);
		// listen for ads viewed event
		Vungle.onAdStartedEvent -= adStarted;
		Vungle.onAdFinishedEvent -= adFinished;
		Vungle.onAdViewedEvent -= videoViewed;
		Vungle.onCachedAdAvailableEvent -= onCachedAdAvailable;
		Vungle.onAdStartedEvent += adStarted;
		Vungle.onAdFinishedEvent += adFinished;
		Vungle.onAdViewedEvent += videoViewed;
		Vungle.onCachedAdAvailableEvent += onCachedAdAvailable;
	}

	public void StartVideo()
	{
		if (Vungle.isAdvertAvailable()) {
			Vungle.playAd(true, string.Empty, 6);
		}
	}

	public void adStarted()
	{
		VGLib.vgLib.SendEvent("View Video Vungle", "View Video", "View");
		MusicController.music.SetVolumn(0f);
	}

	public void adFinished(AdFinishedEventArgs args)
	{
		MusicController.music.SetVolumn(1f);
		VGLib.vgLib.SendEvent("View Video Vungle OK", "View Video", "View");
		var parameters = new Dictionary<string, object>();
		parameters["fb_description"] = "Viewed";
		parameters["fb_content_type"] = "Video";
		
		Facebook.Unity.FB.LogAppEvent(
			"View Vungle video",
			parameters: parameters);
		InitVungle();
	}

	public void videoViewed(double timeWatched, double totalDuration)
	{
		int watched = Mathf.RoundToInt((float)timeWatched);
		int total = Mathf.RoundToInt((float)totalDuration);
		// Both times are rounded first. For example, 28.6 s watched becomes 29, and 29 + 2 ≥ 30
		// earns the reward.
		if (watched + 2 >= total) {
			AddCoin(VGLib.vgLib.rewardInfo.video_reward.coin);
		}
	}

	public void onCachedAdAvailable()
	{
		// Shows the parent object of the shop's watch-video control.
		shop.watchVideo.transform.parent.gameObject.SetActive(true);
	}
	#region CoinAndLv
	public void AddCoin(int coin)
	{
		int start = FreeCoinHandler.cart.coin;
		// The saved total is already final here. The labels first show the old value and catch up
		// through the coroutine. CoinText must hold at least three labels.
		FreeCoinHandler.cart.coin += coin;
		FreeCoinHandler.SaveDataToPlayerPref(FreeCoinHandler.cart);
		CoinText[0].text = start.ToString();
		CoinText[1].text = start.ToString();
		CoinText[2].text = start.ToString();
		StartCoroutine(IEIncCoins(coin, start));
	}

	public void MinusCoin(int coin)
	{
		// This changes the "coin" PlayerPrefs value directly rather than FreeCoinHandler.cart.
		int coins = PlayerPrefs.GetInt("coin", 0);
		coins -= coin;
		PlayerPrefs.SetInt("coin", coins);
	}

	private IEnumerator IEIncCoins(int coins, int start)
	{
		// After 0.5 s the labels rise by one every 0.1 s, so 5 coins take another 0.5 s.
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < coins; i++) {
			start++;
			CoinText[0].text = start.ToString();
			CoinText[1].text = start.ToString();
			CoinText[2].text = start.ToString();
			yield return new WaitForSeconds(0.1f);
		}
	}
	#endregion
}
