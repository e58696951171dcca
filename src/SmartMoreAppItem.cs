/*
 * Holds one promotional slot whose app link and image URL are filled in from outside before
 * LoadItem is called. LoadItem downloads the image, shows a loading indicator meanwhile, and then
 * reveals the download button. A click opens the link and logs an event, but only when a link is
 * set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SmartMoreAppItem : MonoBehaviour
{
	[HideInInspector]
	public Sprite icon;
	public Image imageAds;
	public GameObject downloadBtn;
	public GameObject loading;
	public string appUrl = string.Empty;
	public string imageUrl = string.Empty;

	public void LoadItem()
	{
		if(!string.IsNullOrEmpty(imageUrl))
		{
			loading.SetActive(true);
			StartCoroutine(LoadIcon(imageUrl));
		}
	}

	IEnumerator LoadIcon(string URL)
	{
		// Only URLs ending in a four-character extension such as ".jpg" keep their value. Any
		// other URL is replaced by null.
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
		imageAds.sprite = icon;
		loading.SetActive(false);
		downloadBtn.SetActive(true);
	}

	public void OnClickItem()
	{
		if(!string.IsNullOrEmpty(appUrl))
		{
			Application.OpenURL(appUrl);
			VGLib.vgLib.SendEvent("More App Click", "More App", "Download");
		}
	}
}
