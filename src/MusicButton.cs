using UnityEngine;
using UnityEngine.UI;

public class MusicButton : MonoBehaviour {
	public Sprite[] musicButtonSprite = new Sprite[2];

	// Use this for initialization
	void Start () {
		//chage the music button to always show the right thing, when the game loads
		if (Audio.manager.canPlayTheme){
			TurnOn ();
		}
		else{
			TurnOff ();
		}
	}

	/// <summary>
	/// Changes the music configuration in the settings
	/// </summary>
	public void ChangeMusic (){
		//presets
		if (Audio.manager.canPlayTheme){
			TurnOff ();
		}
		else{
			TurnOn ();
		}
	}

	/// <summary>
	/// Turns the music on
	/// </summary>
	void TurnOn (){
		//play pref system
		PlayerPrefs.SetInt ("music", 0);

		//audio manager can control the background music
		Audio.manager.canPlayTheme = true;
		Audio.manager.themeAudio.volume = 0.3f;

		//change the button information
		GetComponent<Image>().sprite = musicButtonSprite[0];

		if (GoogleAnalytics.manager != null){
			GoogleAnalytics.manager.LogEvent (new EventHitBuilder().SetEventCategory ("Settings").SetEventAction ("Music ON"));
		}
	}

	/// <summary>
	/// Turns the music off
	/// </summary>
	void TurnOff (){
		//play pref system
		PlayerPrefs.SetInt ("music", 1);

		//audio manager can't control the background music
		Audio.manager.canPlayTheme = false;

		//change the button information
		GetComponent<Image>().sprite = musicButtonSprite[1];

		if (GoogleAnalytics.manager != null){
			GoogleAnalytics.manager.LogEvent (new EventHitBuilder().SetEventCategory ("Settings").SetEventAction ("Music OFF"));
		}
	}
}
