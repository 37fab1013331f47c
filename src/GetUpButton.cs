/*
 * Revive prompt with a five-second countdown. Running out of time, skipping, or having no way to
 * revive calls Game.manager.GameOver and hides the prompt. A revive uses an extra life while
 * Life.balance is above zero, otherwise it offers a rewarded video through AdHandler. Native alert
 * events are subscribed only while the prompt is enabled.
 */
using UnityEngine;
using Prime31;

public class GetUpButton : MonoBehaviour {
	
	public UnityEngine.UI.Text countdown;
	public UnityEngine.UI.Image getUpImage;
	public Sprite[] buttonSprite = new Sprite[2];
	private float time = 5f;
	/// <summary>
	/// Counts GetUp presses for this component's whole lifetime; OnEnable does not reset it, so the
	/// video option is offered only while it is 0.
	/// </summary>
	private int getUpCount;
	private bool canCount = true;

	void OnEnable() {
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
		EtceteraAndroidManager.alertCancelledEvent += alertCancelledEvent;
		time = 5f;
		canCount = true;
		// Sprite 0 is the life option and 1 the video option; when neither applies the prompt ends
		// the game at once.
		int button = 0;
		if (Life.balance > 0) {
			button = 0;
		} else if (AdHandler.isVideoAvailable() && getUpCount == 0) {
			button = 1;
		} else {
			gameObject.SetActive(false);
			Game.manager.GameOver();
		}
		getUpImage.sprite = buttonSprite[button];
	}

	void OnDisable() {
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
		EtceteraAndroidManager.alertCancelledEvent -= alertCancelledEvent;
	}

	void Update () {
		if (canCount) {
			time -= Time.deltaTime;
		}
		// Shows one decimal, e.g. 4.3. The timer stands still while canCount is false, which GetUp
		// sets when the video route is taken.
		countdown.text = time.ToString("F1");
		if (time < 0f) {
			time = 5f;
			Game.manager.GameOver();
			gameObject.SetActive(false);
		}
	}

	public void GetUp() {
		if (Life.balance > 0) {
			Player.controller.GetUp();
			gameObject.SetActive(false);

			if (GoogleAnalytics.manager != null) {
				GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				                                 .SetEventCategory("Gameplay")
				                                 .SetEventAction("Revived with life"));
			}
		} else if (AdHandler.isVideoAvailable()) { //show video, or give up
			canCount = false;
			// The explanatory alert appears only the first time ever, tracked by "getUpAdvice";
			// later presses go straight to the video. Until the alert is answered, the prompt
			// stays up with its timer stopped.
			if (PlayerPrefs.GetInt("getUpAdvice") == 0) {
				string title = LanguageDictionary.stringList["You have no extra lives"];
				string text = LanguageDictionary.stringList["Do you want to watch a video to get up?"];
				string[] buttons = new string[]{LanguageDictionary.stringList["YES"],LanguageDictionary.stringList["GIVE UP"]};
				EtceteraAndroid.showAlert(title, text, buttons[0], buttons[1]);
				PlayerPrefs.SetInt("getUpAdvice", 1);
			} else {
				AdHandler.ShowVideo("get_up", "getup");
				gameObject.SetActive(false);
			}

			if (GoogleAnalytics.manager != null) {
				GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				                                 .SetEventCategory("Gameplay")
				                                 .SetEventAction("Revived with video ad"));

				GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				                                 .SetEventCategory("Rewarded Videos")
				                                 .SetEventAction("Get Up"));
			}
		} else {
			Game.manager.GameOver();
			gameObject.SetActive(false);
		}
		getUpCount++;
	}

	public void Skip() {
		Game.manager.GameOver();
		gameObject.SetActive(false);

		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
			                                 .SetEventCategory("Gameplay")
			                                 .SetEventAction("Skipped"));
		}
	}

	/// <summary>
	/// Compares against the localized YES, so any other button text gives up via Skip, just as a
	/// cancelled alert does.
	/// </summary>
	void alertButtonClickedEvent(string buttonText) {
		if (buttonText == LanguageDictionary.stringList["YES"]) {
			AdHandler.ShowVideo("get_up", "getup");
			gameObject.SetActive(false);
		} else {
			Skip();
		}
	}

	void alertCancelledEvent() {
		Skip();
	}
}
