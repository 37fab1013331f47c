/*
 * Toggle button for all game sound: Start applies the stored "audio" preference and ChangeAudio
 * flips it. TurnOn and TurnOff each set the global AudioListener volume and swap the icon and
 * button sprites, index 0 for on and 1 for off. Each also saves the new flag and logs an analytics
 * event when the tracker exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioButton : MonoBehaviour {
	
	public Image audioImage;
	public Sprite[] audioSprite = new Sprite[2];
	public Sprite[] audioButtonSprite = new Sprite[2];

	void Start() {
		if (PlayerPrefs.GetInt("audio") == 0) {
			TurnOn();
		} else {
			TurnOff();
		}
	}

	public void ChangeAudio() {
		// Reads the saved flag rather than the current volume, so the toggle follows PlayerPrefs
		// even if another script changed AudioListener.volume.
		if (PlayerPrefs.GetInt("audio") == 0) {
			TurnOff();
		} else {
			TurnOn();
		}
	}

	void TurnOn() {
		AudioListener.volume = 1f;
		audioImage.sprite = audioSprite[0];
		gameObject.GetComponent<Image>().sprite = audioButtonSprite[0];
		PlayerPrefs.SetInt("audio", 0);
		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
			                                 .SetEventCategory("Settings")
			                                 .SetEventAction("Audio ON"));
		}
	}

	void TurnOff() {
		AudioListener.volume = 0f;
		audioImage.sprite = audioSprite[1];
		gameObject.GetComponent<Image>().sprite = audioButtonSprite[1];
		PlayerPrefs.SetInt("audio", 1);
		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
			                                 .SetEventCategory("Settings")
			                                 .SetEventAction("Audio OFF"));
		}
	}
}
