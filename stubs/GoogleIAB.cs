// Stand-in for the Google Play in-app billing plug-in (GoogleIAB and
// GoogleIABManager): there is no store here. Every purchase is answered unpaid
// and fails; only a test's own call to PayInTests makes a purchase go through,
// and then purchaseSucceededEvent carries the product id.
using System;

public static class GoogleIAB
{
	static bool pays;

	public static void init(string publicKey)
	{
		Console.WriteLine("billing: init");
	}

	public static void queryInventory(string[] skus)
	{
		Console.WriteLine("billing: query " + string.Join(", ", skus));
	}

	public static void purchaseProduct(string sku)
	{
		if (!pays) {
			Console.WriteLine("billing: purchase of " + sku + " failed: unpaid");
			return;
		}
		Console.WriteLine("billing: purchased " + sku);
		GoogleIABManager.RaisePurchaseSucceeded(sku);
	}

	public static void consumeProduct(string sku)
	{
		Console.WriteLine("billing: consume " + sku);
	}

	// For tests only: purchases from now on are paid (true) or unpaid (false).
	public static void PayInTests(bool paid)
	{
		pays = paid;
	}
}

public static class GoogleIABManager
{
	public static event Action<string> purchaseSucceededEvent;

	internal static void RaisePurchaseSucceeded(string sku)
	{
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku);
	}
}
