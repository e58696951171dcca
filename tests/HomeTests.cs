/*
 * xUnit checks of the home scene's ad views. Each test starts from Play.Start and waits five game
 * seconds before acting. WWW reads the served files from under WWW_ROOT, and Texture2D takes each
 * image's size from its PNG header. Opened links and analytics are printed and then checked in
 * Play.output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests
{
	[Theory]
	[InlineData("LandscapeLeft")]
	[InlineData("Portrait")]
	public void MoreAppsGridShowsAnItemForEachApp(string orientation)
	{
		Play.Start();
		Engine.Wait(5);
		// Input.deviceOrientation reads this variable on every access, so the grid built after
		// this point sees the new orientation.
		Environment.SetEnvironmentVariable("DEVICE_ORIENTATION", orientation);
		Play.Click("MoreApp", "ShowMoreApp");
		Engine.Wait(2);
		MoreApp more = Play.Find<MoreApp>("MoreApp");
		Assert.Equal(5, more.MoreAppItem.Count);
		// Engine.Clone appends (Clone), and the first two items are expected to come from the top
		// prefab and then the bottom one.
		Assert.Equal(new[] { "ItemTop(Clone)", "ItemBottom(Clone)" }, more.MoreAppItem.Take(2).Select(o => o.name));
		var first = ((RectTransform)more.MoreAppItem[0].transform).anchoredPosition;
		var second = ((RectTransform)more.MoreAppItem[1].transform).anchoredPosition;
		var third = ((RectTransform)more.MoreAppItem[2].transform).anchoredPosition;
		var container = (RectTransform)more.Container.transform;
		// In portrait a pair mirrors in x, the next pair sits 295 lower and the container is 1190
		// tall. Landscape swaps the axes: the pair mirrors in y, the next pair sits 295 to the
		// right and the container is 1040 wide.
		if (orientation == "Portrait") {
			Assert.Equal((-first.x, -295f, 1190f), (second.x, third.y - first.y, container.sizeDelta.y));
		} else {
			Assert.Equal((-first.y, 295f, 1040f), (second.y, third.x - first.x, container.sizeDelta.x));
		}

		Transform item = more.MoreAppItem[1].transform;
		Item view = item.GetComponent<Item>();
		// Titles are expected to be cut with an ellipsis, while the sprite keeps the full app
		// name.
		Assert.Equal("Jewel Legend Ad...", view.Title.text);
		Assert.Equal(53, view.Description.text.Length);
		Assert.Equal("Block Puzzle", more.MoreAppItem[0].GetComponent<Item>().Title.text);
		// Children are counted by name prefix, so copies named Star(Clone) count too.
		Assert.Equal(4, Enumerable.Range(0, item.childCount).Count(i => item.GetChild(i).gameObject.name.StartsWith("Star")));
		Assert.Equal("Jewel Legend Adventure", view.image.sprite.name);
		Assert.DoesNotContain("Loading", Enumerable.Range(0, item.childCount).Select(i => item.GetChild(i).gameObject.name));

		more.MoreAppItem[1].SendMessage("ItemClick");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.jewels", Play.output.ToString());
		Play.Click("MoreApp", "HideMoreApp");
		Assert.False(more.gameObject.activeSelf);
		// Object.Destroy takes an object out of Engine.objects at once, so this passes only if
		// hidden items are destroyed, not just deactivated.
		Assert.DoesNotContain(more.MoreAppItem[0], Engine.objects);
	}

	[Fact]
	public void LevelAdPopupShowsTheAdAndOpensIt()
	{
		Play.Start();
		Engine.Wait(5);
		LevelAdsController ads = Play.Find<LevelAdsController>("LevelAds");
		Assert.True(ads.levelAdsBtn.activeSelf);
		Play.Click("LevelAds", "PopupLevelAds");
		// In order: the popup, its loading child, the download button and the level-ad button.
		Assert.Equal((true, false, true, false), (ads.levelAds.activeSelf, ads.loading.activeSelf, ads.downloadBtn.activeSelf, ads.levelAdsBtn.activeSelf));
		// The sprite's width comes from the served image, whose PNG header Texture2D.LoadImage
		// reads.
		Assert.Equal(300, ads.imageAds.sprite.rect.width);
		Assert.Contains("GA screen Level Ad Screen", Play.output.ToString());

		Play.Click("LevelAds", "HandleDownloadBtn");
		Assert.Equal((false, true), (ads.levelAds.activeSelf, ads.levelAdsBtn.activeSelf));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.racer", Play.output.ToString());
		Assert.Contains("Click Level Ad", Play.output.ToString());
	}

	[Fact]
	public void EscapeClosesTheLevelAdPopupATenthOfASecondLater()
	{
		Play.Start();
		Engine.Wait(5);
		LevelAdsController ads = Play.Find<LevelAdsController>("LevelAds");
		Play.Click("LevelAds", "PopupLevelAds");
		// Frame clears keys after the Update calls, so the key is seen in one frame only.
		Engine.Press(KeyCode.Escape);
		// At half the delay the popup must still be open; 0.15 s in all must be enough to close
		// it.
		Engine.Wait(0.05f);
		Assert.True(ads.levelAds.activeSelf);
		Engine.Wait(0.1f);
		Assert.Equal((false, true, false), (ads.levelAds.activeSelf, ads.levelAdsBtn.activeSelf, LevelAdsController.isPopupLevelAds));
	}

	[Fact]
	public void SmartMoreAppsFillASlotForEachApp()
	{
		Play.Start();
		Engine.Wait(5);
		SmartMoreAppItem[] slots = Enumerable.Range(0, 4).Select(i => Play.Find<SmartMoreAppsController>("SmartMoreApps").itemList[i]).ToArray();
		// Only the first three slots are expected to be filled and shown.
		Assert.Equal(new[] { true, true, true, false }, slots.Select(s => s.gameObject.activeSelf));
		// Slot 0 is expected fully loaded with a 96-wide image, while slot 1 shows no image and no
		// download button.
		Assert.Equal((false, true, 96f), (slots[0].loading.activeSelf, slots[0].downloadBtn.activeSelf, slots[0].imageAds.sprite.rect.width));
		Assert.Equal((null, false), (slots[1].imageAds.sprite, slots[1].downloadBtn.activeSelf));

		Play.Click("Slot2", "OnClickItem");
		// Slot 2 is shown but is expected to open nothing when clicked.
		Assert.DoesNotContain("OpenURL", Play.output.ToString());
		Play.Click("Slot0", "OnClickItem");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.puzzle", Play.output.ToString());
		Assert.Contains("More App Click", Play.output.ToString());
	}
}
