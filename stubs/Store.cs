// Stand-in for the app store's billing: no payment can be made here, so a purchase answers unpaid unless a test sets Paid.
using System;

public static class Store
{
	public static bool Paid;

	public static void Buy(string productId, Action<bool> answer) => answer(Paid);
}
