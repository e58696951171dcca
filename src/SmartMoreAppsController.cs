/*
 * Copies VGLib's smartMoreApps entries into the pre-placed item slots, activates those slots and
 * starts their image loads. The static isLoaded flag is reset in Awake, so this happens on the
 * first enable after each Awake. Later enables skip it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SmartMoreAppsController : MonoBehaviour
{
	public List<SmartMoreAppItem> itemList;
	static bool isLoaded = false;

	void Awake()
	{
		isLoaded = false;
	}

	void OnEnable()
	{
		if (!isLoaded) {
			LoadItemList();
			isLoaded = true;
		}
	}

	void AddItemsList()
	{
	}

	void LoadItemList()
	{
		// itemList needs at least as many slots as there are downloaded entries. Any extra slots
		// are left as they are.
		for (int i = 0; i < VGLib.vgLib.smartMoreApps.Count; i++) 
		{
			itemList[i].appUrl = VGLib.vgLib.smartMoreApps[i].url;
			itemList[i].imageUrl = VGLib.vgLib.smartMoreApps[i].image;
			itemList[i].gameObject.SetActive(true);
			itemList[i].LoadItem();
		}
	}
}
