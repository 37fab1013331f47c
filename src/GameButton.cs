/*
 * Opens the Play Games leaderboards or achievements when the player is signed in, otherwise shows
 * a localized alert asking them to sign in; either way the screen view is logged to analytics.
 */
using UnityEngine;
using Prime31;

public class GameButton : MonoBehaviourGUI {

	private string title = "SIGN IN FIRST!";
	private string text = "Go to the options menu and press the Sign In button";
	private string[] buttons = new string[]{"Ok"};

	void Start() {
		// The title and text are localized once at start, while the button label stays the
		// unlocalized "Ok".
		title = LanguageDictionary.stringList["SIGN IN FIRST!"];
		text = LanguageDictionary.stringList["Go to the options menu and press the Sign In button"];
	}

	public void ShowLeaderboards() {
		if (PlayGameServices.isSignedIn()) {
			PlayGameServices.showLeaderboards();
		} else {
			EtceteraAndroid.showAlert(title, text, buttons[0]);
		}

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogScreen("Leaderboards");
		}
	}

	public void ShowAchievements() {
		if (PlayGameServices.isSignedIn()) {
			PlayGameServices.showAchievements();
		} else {
			EtceteraAndroid.showAlert(title, text, buttons[0]);
		}

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogScreen("Achievements");
		}
	}
}
