// Stand-in for Prime31's billing plug-in (IAP, GoogleIABManager, GooglePurchase). It answers
// unpaid: a purchase calls back with failure and a restore finds nothing. Only a test's own call
// to GoogleIABManager.purchaseSucceeded raises a success.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;

		public static void purchaseSucceeded(GooglePurchase purchase)
		{
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase);
		}
	}

	public static class IAP
	{
		public static int restoresAsked;

		public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler)
		{
			completionHandler(false, "not paid");
		}

		public static void restoreCompletedTransactions(Action<List<string>> completionHandler)
		{
			restoresAsked++;
			completionHandler(new List<string>());
		}
	}
}
