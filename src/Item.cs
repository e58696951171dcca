/*
 * Fills one list entry of the app list from a MoreVo record: it shortens the title and
 * description, lays out star icons, and then downloads the thumbnail in a coroutine. SetItem must
 * be called first because LoadImage, ItemClick and the star count all read the stored record. The
 * sprite and texture made by the download are kept in fields so DestroyItem can release them along
 * with the GameObject.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Item : MonoBehaviour
{
	private const int TITLE_CHAR_LIMIT = 15;
	private const int DES_CHAR_LIMIT = 50;
	private const int STAR_SPACING = 15;
	private MoreVo item;
	public Text Description;
	public Text Title;
	public Image image;
	public GameObject Star;
	private Sprite sprite;
	private Texture2D text2d;
	private WWW www;

	public void SetItem(MoreVo _item)
	{
		item = _item;
		Description.text = getLimit(item.description, DES_CHAR_LIMIT);
		Title.text = getLimit(item.title, TITLE_CHAR_LIMIT);
		// int.Parse throws on a non-numeric star string, which stops SetItem before the image
		// download starts.
		setStar(int.Parse(item.star));
		StartCoroutine(LoadImage());
	}

	private void setStar(int stars)
	{
		GameObject tmp;
		RectTransform tmpRect;
		if (Input.deviceOrientation == DeviceOrientation.Portrait || Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown) {
			// Makes stars − 1 copies, so the Star already in the prefab counts as the first; stars
			// = 3 adds copies offset by 15 and 30 upward. Zero or one star adds none.
			for (int i = 1; i < stars; i++) {
				tmp = Instantiate(Star);
				tmp.transform.SetParent(this.transform, false);
				tmpRect = tmp.GetComponent<RectTransform>();
				tmpRect.anchoredPosition = new Vector2(tmpRect.anchoredPosition.x, tmpRect.anchoredPosition.y + STAR_SPACING*i);
			}
		} else {
			// Every orientation that is not portrait, including face-up and unknown, spreads the
			// copies to the right instead.
			for (int i = 1; i < stars; i++) {
				tmp = Instantiate(Star);
				tmp.transform.SetParent(this.transform, false);
				tmpRect = tmp.GetComponent<RectTransform>();
				tmpRect.anchoredPosition = new Vector2(tmpRect.anchoredPosition.x + STAR_SPACING*i, tmpRect.anchoredPosition.y);
			}
		}
	}

	IEnumerator LoadImage()
	{
		var URL = item.thumbnailUrl;
		if (URL.LastIndexOf('.') == 4) {
			URL = string.Empty;
		}
		www = new WWW(URL);
		yield return www;
		if (www.error == null) {
			// create texture
			text2d = new Texture2D(1, 1, TextureFormat.RGB24, false);
			text2d.LoadImage(www.bytes);
			yield return new WaitForSeconds(0.5f);
			// LoadImage has already resized the 1×1 texture to the decoded image, so the
			// full-image rect and centred pivot cover the whole picture.
			sprite = Sprite.Create(text2d, new Rect(0, 0, text2d.width, text2d.height), new Vector2(0.5f,0.5f));
			sprite.name = item.title;
			image.sprite = sprite;
			Destroy(transform.GetChild(1).gameObject);
		}
		www.Dispose();
	}

	private string getLimit(string input, int limit)
	{
		// A length equal to the limit is also cut, so a 15-character title becomes 15 characters
		// plus "...", 18 in all.
		if (input.Length >= limit) {
			return input.Substring(0, limit) + "...";
		} else {
			return input;
		}
	}

	public void DestroyItem()
	{
		// The runtime sprite and texture are destroyed separately from the GameObject.
		Destroy(sprite);
		Destroy(text2d);
		Destroy(gameObject);
	}

	public void ItemClick()
	{
		Application.OpenURL(item.appUrl);
	}
}
