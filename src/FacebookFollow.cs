/*
 * Asks the player to follow the studio's Facebook page; on confirmation it opens the page and
 * credits 50 to the bank balance.
 */
using UnityEngine;
using Prime31;

public class FacebookFollow : MonoBehaviour {

	private string title = "FOLLOW US";
	private string text = "Do you want to visit our Facebook page?";
	private string[] buttons = new string[]{"YES", "NO"};

	void OnEnable() {
		// Subscribed only while enabled. Any alert clicked during that time reaches
		// alertButtonClicked, which acts only when the clicked text matches buttons[0].
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
	}

	void OnDisable() {
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
	}

	public void FollowButton() {
		title = LanguageDictionary.stringList["FOLLOW US!"];
		text = LanguageDictionary.stringList["Do you want to visit our Facebook page?"];
		// buttons[0] is replaced with the localized YES, so the comparison in alertButtonClicked
		// matches the text the alert actually shows.
		buttons[0] = LanguageDictionary.stringList["YES"];
		buttons[1] = LanguageDictionary.stringList["NO"];
		EtceteraAndroid.showAlert(title, text, buttons[0], buttons[1]);
		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
			                                 .SetEventCategory("Settings")
			                                 .SetEventAction("Facebook"));
		}
	}

	void ShowFacebook() {
		Application.OpenURL("https://www.facebook.com/ExampleStudio");
		Bank.manager.ChangeBalance(50);
		// Besides updating Bank.manager, this raises the saved "bank" value by 50 directly and
		// sets "facebook" to 1.
		PlayerPrefs.SetInt("bank", (PlayerPrefs.GetInt("bank") + 50));
		PlayerPrefs.SetInt("facebook", 1);
	}

	void alertButtonClicked(string buttonText) {
		if (buttonText == buttons[0]) {
			ShowFacebook();
		}
	}
}
