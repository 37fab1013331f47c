using UnityEngine;
using Prime31;

/// <summary>
/// Grants what the store reports as bought: the character whose number ends the product id, and
/// no more ads.
/// </summary>
public class IAPRetriever : MonoBehaviour {

	void OnEnable() {
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
	}

	void OnDisable() {
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
	}

	public static void RestorePurchases() {
		IAP.restoreCompletedTransactions(productIds => {
			foreach (string productId in productIds) {
				Unlock(productId);
			}
		});
	}

	void purchaseSucceededEvent(GooglePurchase purchase) {
		Unlock(purchase.productId);
	}

	static void Unlock(string productId) {
		int start = productId.Length;
		while (start > 0 && char.IsDigit(productId[start - 1])) {
			start--;
		}
		if (start < productId.Length) {
			P31Prefs.setInt("charLock" + int.Parse(productId.Substring(start)), 1);
		}
		// Buying any character removes the ads.
		P31Prefs.setInt("remove_ads", 1);
	}
}
