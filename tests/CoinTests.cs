/*
 * xUnit checks of coin, video, rating and music behaviour. Each test starts from Play.Start and
 * drives time through Engine.Frame and Engine.Wait. The Vungle class defers an ad's end and the
 * cached-ad event to the start of the next frame, so assertions made before and after a single
 * Frame see the two halves of an ad. Results are read from static instances, PlayerPrefs and the
 * printed output.
 */
using UnityEngine;
using Xunit;

public class CoinTests
{
	[Fact]
	public void RewardedVideoPaysTheServersRewardOncePerVideo()
	{
		Play.Start();
		Engine.Wait(1);
		VungleController video = VGLib.vgLib.VideoAds;
		AudioSource music = MusicController.music.audioSource;
		GameObject.Find("VGLib").SendMessage("StartVideo");
		Assert.Equal(0, music.volume);
		Assert.Contains("View Video Vungle", Play.output.ToString());

		// The deferred ad end runs at the start of this frame and reports 30 of 30 seconds
		// watched. The music is expected back at full volume and 8 coins both held and saved,
		// while the first coin text still reads 0.
		Engine.Frame();
		Assert.Equal(1, music.volume);
		Assert.Equal((8, 8, "0"), (FreeCoinHandler.cart.coin, PlayerPrefs.GetInt("coin"), video.CoinText[0].text));
		Assert.Contains("FB event View Vungle video", Play.output.ToString());
		// The coin texts are expected to catch up within two seconds.
		Engine.Wait(2);
		Assert.All(video.CoinText, text => Assert.Equal("8", text.text));

		Play.Click("VGLib", "StartVideo");
		Assert.Equal(16, FreeCoinHandler.cart.coin);

		// The Vungle class now reports 10 of 30 seconds watched, and a partly watched video is
		// expected to pay nothing.
		Environment.SetEnvironmentVariable("VIDEO_WATCHED", "10");
		Play.Click("VGLib", "StartVideo");
		Assert.Equal(16, FreeCoinHandler.cart.coin);
	}

	[Fact]
	public void WatchVideoButtonShowsOnceAnAdIsCached()
	{
		Play.Start();
		GameObject panel = VGLib.vgLib.VideoAds.shop.watchVideo.transform.parent.gameObject;
		// Init queues the cached-ad event on Engine.later, and Frame runs that only at the start
		// of a later frame. So the panel is expected hidden after one frame and shown after the
		// second.
		Engine.Frame();
		Assert.False(panel.activeSelf);
		Engine.Frame();
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void MinusCoinTakesFromTheSavedCoins()
	{
		Play.Start();
		PlayerPrefs.SetInt("coin", 20);
		VGLib.vgLib.VideoAds.MinusCoin(5);
		Assert.Equal(15, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void RateOpensTheStorePageAndMarksItRated()
	{
		Play.Start();
		Play.Click("VGLib", "Rate");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Play.output.ToString());
		Assert.Equal(10, PlayerPrefs.GetInt(CoinManager.KEY_RATE));
	}

	[Fact]
	public void FreeCoinButtonShowsWhileAnOfferIsAvailable()
	{
		Play.Start();
		Engine.Wait(1);
		VGLib lib = VGLib.vgLib;
		var button = new GameObject("GetFreeCoin");
		button.SetActive(false);
		// Engine.StartRoutine runs a coroutine's first step immediately, so the button can be
		// checked without running a frame.
		lib.StartCoroutine(lib.HandleSetEnableGetFreeCoinButton(button, 5));
		Assert.True(button.activeSelf);

		Assert.False(lib.isItemAvailable(lib.InstallApp[1]));
		PlayerPrefs.SetInt("installed-" + lib.InstallApp[0].installUrl, 1);
		Assert.False(lib.isItemAvailable(lib.InstallApp[0]));
		button.SetActive(false);
		lib.StartCoroutine(lib.HandleSetEnableGetFreeCoinButton(button, 5));
		Assert.False(button.activeSelf);
		Engine.Wait(2);
		// The coroutine, still running, is expected to notice the cleared flag within the next
		// second.
		PlayerPrefs.SetInt("installed-" + lib.InstallApp[0].installUrl, 0);
		Engine.Wait(1);
		Assert.True(button.activeSelf);
	}

	[Fact]
	public void InterstitialClosedSetsTheMusicBack()
	{
		Play.Start();
		MusicController.music.SetVolumn(0);
		Play.Click("VGLib", "OnInterstitialClosed");
		Assert.Equal(1, MusicController.music.audioSource.volume);
	}
}
