/*
 * Starts the game through Play and advances engine time to check startup: with WWW_ROOT set, promo
 * lists, rewards and images load; without it nothing throws; and the splash leaves for the home
 * scene at four seconds.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartUpLoadsThePromoServersData()
	{
		Play.Start();
		Engine.Wait(1);
		VGLib lib = VGLib.vgLib;
		Assert.Equal(5, lib.MoreApp.Count);
		Assert.Equal(2, lib.InstallApp.Count);
		Assert.Equal(2, lib.IconInstallAppList.Count);
		Assert.Equal(8, lib.rewardInfo.video_reward.coin);
		Assert.Equal(3, lib.smartMoreApps.Count);
		Assert.Equal(320, lib.FullSceenImage.width);
		Assert.Contains(lib.dataInfo.twiter_share.twitterImage.width, new[] { 200, 120 });
		Assert.Equal(4, lib.finishLoadedAds);
		Assert.Equal("2026-12-13 08:00:00", PlayerPrefs.GetString("timereward"));
		Assert.Contains("GetInstallApp: 2 offers", Play.output.ToString());
	}

	[Fact]
	public void StartUpWithNoPromoServerThrowsNothing()
	{
		// false leaves WWW_ROOT unset; five seconds runs well past the splash.
		Play.Start(false);
		Engine.Wait(5);
		Assert.Empty(VGLib.vgLib.MoreApp);
		Assert.False(Play.Find<LevelAdsController>("LevelAds").levelAdsBtn.activeSelf);
		Assert.DoesNotContain("Exception", Play.output.ToString());
	}

	[Fact]
	public void SplashLoadsTheHomeSceneAfterFourSeconds()
	{
		Play.Start();
		GameObject loading = GameObject.Find("Loading");
		// Just short of the four-second splash; the next 0.1 crosses it.
		Engine.Wait(3.95f);
		Assert.Contains(loading, Engine.objects);
		Assert.Null(GameObject.Find("LevelAds"));
		Engine.Wait(0.1f);
		Assert.DoesNotContain(loading, Engine.objects);
		Assert.NotNull(GameObject.Find("LevelAds"));
		// The library's object survives the scene change.
		Assert.Contains(VGLib.vgLib.gameObject, Engine.objects);
	}
}
