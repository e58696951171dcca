/*
 * Holds the menu state and live cart statically; saving writes the cart's coins to PlayerPrefs.
 */
using UnityEngine;

public class FreeCoinHandler
{
	public enum MenuState
	{
		Main
	}

	public static MenuState state = MenuState.Main;
	public static CartController cart;

	public static void SaveDataToPlayerPref(CartController cart)
	{
		PlayerPrefs.SetInt("coin", cart.coin);
	}
}
