/*
 * Shows a level-ad popup whose image and link come from VGLib's downloaded data. The static flag
 * isPopupLevelAds records whether the popup is open, so Escape can close it. The first opening
 * downloads the ad image into icon. Later openings reuse that icon and skip the request.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelAdsController : MonoBehaviour
{
	public static bool isPopupLevelAds = false;
	public GameObject levelAdsBtn;
	public GameObject downloadBtn;
	public GameObject loading;
	public GameObject levelAds;
	[HideInInspector]
	public Sprite icon;
	public Image imageAds;

	void Start()
	{
		// The button only appears when the device is online and both the ad link and the ad image
		// are set.
		if (VGLib.vgLib.IsInternetConnection())
			SetEnableLevelAdsBtn(!string.IsNullOrEmpty(VGLib.vgLib.dataInfo.levelAds.url) && !string.IsNullOrEmpty(VGLib.vgLib.dataInfo.levelAds.image));
	}

	void Update()
	{
		// Escape closes the popup only while it is open and the free-coin menu is in its Main
		// state. The close runs 0.1 s later through Invoke.
		if (Input.GetKeyDown(KeyCode.Escape) && FreeCoinHandler.state == FreeCoinHandler.MenuState.Main && isPopupLevelAds) {
			Invoke("CloseLevelAds", 0.1f);
		}
	}

	public void PopupLevelAds()
	{
		if (imageAds != null) {
			isPopupLevelAds = true;
			levelAds.SetActive(true);
			loading.SetActive(true);
			// The icon is cached after the first download, so reopening the popup shows it at
			// once.
			if (icon == null) {
				StartCoroutine(LoadIcon(VGLib.vgLib.dataInfo.levelAds.image));
			} else {
				SetSprite(icon);
			}
			SetEnableLevelAdsBtn(false);
			VGLib.vgLib.SendLogScreen("Level Ad Screen");
		}
	}

	public void CloseLevelAds()
	{
		levelAds.SetActive(false);
		SetEnableLevelAdsBtn(true);
		isPopupLevelAds = false;
	}

	public void SetEnableLevelAdsBtn(bool enable)
	{
		levelAdsBtn.SetActive(enable);
	}

	public void HandleDownloadBtn()
	{
		Application.OpenURL(VGLib.vgLib.dataInfo.levelAds.url);
		CloseLevelAds();
		SetEnableLevelAdsBtn(true);
		VGLib.vgLib.SendEvent("Click Level Ad", "Advertisment", "Download");
	}

	IEnumerator LoadIcon(string URL)
	{
		// Only a URL whose last dot is four characters from the end keeps its value. For example,
		// "ad.png" has its dot at 2 and length 6. Any other URL is replaced by null before the
		// request.
		if (URL.LastIndexOf('.') != URL.Length - 4) {
			URL = null;
		}
		WWW imgurl = new WWW(URL);
		yield return imgurl;
		if (imgurl.error == null) {
			// create texture
			Texture2D texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
			texture.LoadImage(imgurl.bytes);
			icon = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			SetSprite(icon);
		} else {
			Debug.Log(imgurl.error);
		}
		imgurl.Dispose();
	}

	public void SetSprite(Sprite newSprite)
	{
		// Assigns the cached icon field, hides the loading indicator and reveals the download
		// button.
		imageAds.sprite = icon;
		loading.SetActive(false);
		downloadBtn.SetActive(true);
	}
}
