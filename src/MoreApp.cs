/*
 * Builds the scrolling "more apps" grid from VGLib's MoreApp list. It sizes the container for the
 * device orientation, then adds items in pairs, one per frame. ShowMoreApp starts a new item list
 * and the spawning coroutine. HideMoreApp has every spawned Item release its images, then hides
 * the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// More app.
/// create items of more app, and destroy when userclosed.
/// </summary>
public class MoreApp : MonoBehaviour
{
	public List<GameObject> MoreAppItem;
	public GameObject[] ItemPrefab;
	public GameObject Container;
	private GameObject tmp;
	private RectTransform mrect;
	private float dtsize;

	private IEnumerator Spawner()
	{
		// The grid is sized for at least 8 items even when fewer exist.
		int count = 8;
		if (count < VGLib.vgLib.MoreApp.Count)
			count = VGLib.vgLib.MoreApp.Count;
		// The width is the number of two-item columns times 295. For 8 items this is 4 × 295 =
		// 1180, and for 9 items it is (4 + 1) × 295 = 1475.
		dtsize = (count / 2 + count % 2) * 295;
		mrect = Container.GetComponent<RectTransform>();
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft || Input.deviceOrientation == DeviceOrientation.LandscapeRight) {
			mrect.sizeDelta = new Vector2(dtsize - 140, mrect.sizeDelta.y);
			mrect.anchoredPosition = new Vector2(dtsize / 2, mrect.anchoredPosition.y);
			int d = 0;
			for (int i = 0; i < VGLib.vgLib.MoreApp.Count; i++) {
				// Even indices use the first prefab with hs = 1. Odd indices use the second prefab
				// with hs = −1 and then advance d. Items 0 and 1 therefore share column 0, and
				// items 2 and 3 share column 1.
				if (i % 2 == 0) {
					InsItemHorizontal(i, d, ItemPrefab[0], true, 1);
				} else {
					InsItemHorizontal(i, d, ItemPrefab[1], true, -1);
					d++;
				}
				// Waiting for the end of frame adds one item per frame rather than all at once.
				yield return new WaitForEndOfFrame();
			}
		} else {
			mrect.sizeDelta = new Vector2(mrect.sizeDelta.x, dtsize + 10);
			mrect.anchoredPosition = new Vector2(mrect.anchoredPosition.x, -dtsize / 2 - 140);
			int d = 0;
			for (int i = 0; i < VGLib.vgLib.MoreApp.Count; i++) {
				if (i % 2 == 0) {
					InsItemVerticle(i, d, ItemPrefab[0], true, 1);
				} else {
					InsItemVerticle(i, d, ItemPrefab[1], true, -1);
					d++;
				}
				yield return new WaitForEndOfFrame();
			}
		}
	}

	private void InsItemHorizontal(int index, int d, GameObject prefab, bool setItem, int hs)
	{
		tmp = Instantiate(prefab);
		mrect = tmp.GetComponent<RectTransform>();
		mrect.SetParent(Container.transform, false);
		// The column index sets x in steps of 295. The prefab's own y is mirrored when hs is −1,
		// putting the second item of a pair on the other side.
		mrect.anchoredPosition = new Vector2(d * 295, hs * mrect.anchoredPosition.y);
		if (hs < 0) {
			// The mirrored item gets a top inset of 20 and a bottom inset of 10.
			mrect.offsetMax = new Vector2(mrect.offsetMax.x, -20);
			mrect.offsetMin = new Vector2(mrect.offsetMin.x, 10);
		}
		if (setItem) {
			tmp.GetComponent<Item>().SetItem(VGLib.vgLib.MoreApp[index]);
		}
		MoreAppItem.Add(tmp);
		
	}

	private void InsItemVerticle(int index, int d, GameObject prefab, bool setItem, int hs)
	{
		tmp = Instantiate(prefab);
		mrect = tmp.GetComponent<RectTransform>();
		mrect.SetParent(Container.transform, false);
		// This is the vertical counterpart of the horizontal layout: rows step down 295 per pair,
		// and x is mirrored for the second item.
		mrect.anchoredPosition = new Vector2(hs * mrect.anchoredPosition.x, -d * 295);
		if (hs < 0) {
			mrect.offsetMax = new Vector2(-20, mrect.offsetMax.y);
			mrect.offsetMin = new Vector2(10, mrect.offsetMin.y);
		}
		if (setItem) {
			tmp.GetComponent<Item>().SetItem(VGLib.vgLib.MoreApp[index]);
		}
		MoreAppItem.Add(tmp);
	}
		
	public void HideMoreApp()
	{
		for (int i = 0; i < MoreAppItem.Count; i++) {
			// Each spawned object must carry an Item component for this loop to run.
			MoreAppItem[i].GetComponent<Item>().DestroyItem();
		}
		this.gameObject.SetActive(false);
	}

	public void ShowMoreApp()
	{
		MoreAppItem = new List<GameObject>();
		StartCoroutine(Spawner());
	}
}
