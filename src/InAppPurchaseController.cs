/*
 * Lazily creates one purchase object; each purchase clears the static callback first, then calls
 * it with the product id only when the store reports payment, otherwise drops it.
 */
using System;
using UnityEngine;

public class InAppPurchaseController : MonoBehaviour
{
	public static Action<string> CallBack;
	static InAppPurchaseController instance;

	public static InAppPurchaseController Instance()
	{
		if(instance == null)
		{
			instance = new GameObject().AddComponent<InAppPurchaseController>();
		}
		return instance;
	}

	public void BuyInapp(string productId)
	{
		Store.Buy(productId, paid =>
		{
			Action<string> call = CallBack;
			CallBack = null;
			if(paid)
			{
				call?.Invoke(productId);
			}
		});
	}
}
