/*
 * Calls the store's purchase restore and logs a Settings event when analytics is present.
 */
using UnityEngine;

public class RestoreButton : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}
	
	public void RestorePurchases(){
		IAPRetriever.RestorePurchases();

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				.SetEventCategory("Settings")
				.SetEventAction("Restore purchases"));
			
		}
	}
}
