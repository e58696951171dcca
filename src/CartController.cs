/*
 * Reads the saved coin count on Awake and registers itself as FreeCoinHandler.cart.
 */
using UnityEngine;

public class CartController : MonoBehaviour
{
	public GameObject watchVideo;
	public int coin;

	void Awake()
	{
		coin = PlayerPrefs.GetInt("coin", 0);
		FreeCoinHandler.cart = this;
	}
}
