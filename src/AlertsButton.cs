/*
 * Drives a settings toggle for gift notifications, stored in the "alerts" preference, where 0
 * means on and 1 means off. On enable it subscribes to the native alert callback and paints the
 * button from the stored value. Turning alerts off goes through a native confirmation dialog, and
 * only a "Yes" reply switches them off. Turning them back on happens at once. Each switch logs a
 * Settings event when analytics is present.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class AlertsButton : MonoBehaviour {

	public Sprite redButton;
	public Sprite blueButton;

	Image buttonImage;

	string title = "Cancel notifications?";
	string text = "If you cancel the notifications, you won't receive gifts anymore, are you sure about it?";
	string[] button = { "Yes", "No" };

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable means dialog replies reach this button only
	/// while it is active.
	/// </summary>
	void OnEnable(){

		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;

		buttonImage = GetComponent<Image>();

		// The call also rewrites the same value, so the sprite and the preference always agree
		// after enabling.
		if (P31Prefs.getInt("alerts") == 0) {
			EnableAlerts();
		}else{
			DisableAlerts();
		}
	}

	void OnDisable(){
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
	}
	
	/// <summary>
	/// When alerts are on, this only opens the dialog; the change happens later in
	/// alertButtonClicked.
	/// </summary>
	public void ChangeAlerts(){

		if (P31Prefs.getInt("alerts") == 0) {
			EtceteraAndroid.showAlert(title, text, button[0], button[1]);
		}else{
			EnableAlerts();
		}
	}

	void DisableAlerts(){
		buttonImage.sprite = redButton;
		P31Prefs.setInt("alerts",1);

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				.SetEventCategory("Settings")
				.SetEventAction("Alerts OFF"));
		}
	}

	void EnableAlerts(){
		buttonImage.sprite = blueButton;
		P31Prefs.setInt("alerts",0);

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				.SetEventCategory("Settings")
				.SetEventAction("Alerts ON"));
		}
	}

	void alertButtonClicked( string buttonText )
	{
		// The dialog was opened with these same strings, so a "Yes" press arrives as button[0];
		// "No" leaves alerts on.
		if (buttonText == button[0]) {
			DisableAlerts();
		}
	}
	
}
