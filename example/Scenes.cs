/*
 * Register maps both scene names to builder methods in Engine.scenes, which SceneManager.LoadScene
 * looks up and runs. Each builder creates its roots inactive, adds components and fills their
 * fields, then activates the root. AddComponent on an inactive object wakes nothing, so Awake and
 * OnEnable run only when SetActive(true) wakes the finished hierarchy. LoadingScene holds the ads,
 * analytics, music and shop objects. HomeScene holds the level-ad popup, the more-apps grid with
 * its two item prefabs, and four smart slots.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes.
/// builds the game's two scenes as their scene files would: objects inactive, components added and wired, then activated.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["LoadingScene"] = BuildLoadingScene;
		Engine.scenes["HomeScene"] = BuildHomeScene;
	}

	/// <summary>
	/// Parents the object first and then sets its flag, so passing active false keeps the object
	/// hidden even after its root is activated.
	/// </summary>
	static GameObject Create(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent?.transform);
		go.SetActive(active);
		return go;
	}

	static void BuildLoadingScene()
	{
		GameObject root = Create("VGLib", null, false);
		VGLib vgLib = root.AddComponent<VGLib>();
		// The rate test expects this package name in the store link it opens.
		vgLib.packageName = "com.example.game";
		vgLib.APPID_ANDROID = "example-android-app";
		VungleController video = vgLib.VideoAds = root.AddComponent<VungleController>();
		video.androidAppID = "example-vungle-app";
		vgLib.GA = root.AddComponent<GoogleAnalyticsV3>();
		// The music component's AudioSource lives on the same root; the coin tests read its volume
		// to see the music muted and restored.
		root.AddComponent<MusicController>().audioSource = root.AddComponent<AudioSource>();
		video.CoinText = new Text[] { Create("CoinsHome", root).AddComponent<Text>(), Create("CoinsShop", root).AddComponent<Text>(), Create("CoinsLevel", root).AddComponent<Text>() };
		GameObject shop = Create("Shop", root);
		video.shop = shop.AddComponent<CartController>();
		// The watch-video button sits inside a panel created hidden; a test reaches the panel as
		// the button's parent and expects it shown once an ad is cached.
		video.shop.watchVideo = Create("WatchVideo", Create("WatchVideoPanel", shop, false));
		// The root is activated before Loading is created, so every component on it has run Awake
		// before LoadingController is added and woken.
		root.SetActive(true);
		Create("Loading").AddComponent<LoadingController>();
	}

	static void BuildHomeScene()
	{
		GameObject levelAdsRoot = Create("LevelAds", null, false);
		LevelAdsController levelAds = levelAdsRoot.AddComponent<LevelAdsController>();
		levelAds.levelAdsBtn = Create("LevelAdsBtn", levelAdsRoot, false);
		levelAds.levelAds = Create("Popup", levelAdsRoot, false);
		// The loading child starts active inside the hidden popup; the level-ad test expects it
		// hidden once the ad image is shown.
		levelAds.loading = Create("Loading", levelAds.levelAds);
		levelAds.downloadBtn = Create("DownloadBtn", levelAds.levelAds, false);
		levelAds.imageAds = Create("Image", levelAds.levelAds).AddComponent<Image>();
		levelAdsRoot.SetActive(true);

		GameObject moreAppRoot = Create("MoreApp", null, false);
		MoreApp moreApp = moreAppRoot.AddComponent<MoreApp>();
		moreApp.Container = Create("Container", moreAppRoot);
		GameObject prefabs = Create("Prefabs", moreAppRoot, false);
		// Prefabs stays inactive, so the items inside it never wake. Engine.Clone detaches its
		// copies as active roots, which wake at once.
		moreApp.ItemPrefab = new GameObject[] { ItemPrefab(prefabs, "ItemTop"), ItemPrefab(prefabs, "ItemBottom") };
		moreAppRoot.SetActive(true);

		GameObject smartRoot = Create("SmartMoreApps", null, false);
		SmartMoreAppsController smart = smartRoot.AddComponent<SmartMoreAppsController>();
		// Four slots are created hidden; the tests expect only those that receive an app to be
		// shown.
		for (int i = 0; i < 4; i++) {
			SmartMoreAppItem slot = Create("Slot" + i, smartRoot, false).AddComponent<SmartMoreAppItem>();
			slot.imageAds = Create("Image", slot.gameObject).AddComponent<Image>();
			slot.loading = Create("Loading", slot.gameObject);
			slot.downloadBtn = Create("DownloadBtn", slot.gameObject, false);
			smart.itemList.Add(slot);
		}
		smartRoot.SetActive(true);
	}

	static GameObject ItemPrefab(GameObject parent, string name)
	{
		GameObject prefab = Create(name, parent);
		((RectTransform)prefab.transform).anchoredPosition = new Vector2(150, 150);
		Item item = prefab.AddComponent<Item>();
		item.image = Create("Image", prefab).AddComponent<Image>();
		// No field holds this child, so it can be reached only by name; the grid test expects no
		// child named Loading on a filled item.
		Create("Loading", prefab);
		item.Title = Create("Title", prefab).AddComponent<Text>();
		item.Description = Create("Description", prefab).AddComponent<Text>();
		item.Star = Create("Star", prefab);
		return prefab;
	}
}
