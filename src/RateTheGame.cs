/*
 * Asks the player for a store review through the native dialog, with localized title and text, and
 * logs a Settings event when the rate button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class RateTheGame : MonoBehaviour {

	public static RateTheGame manager;

	public Sprite[] starStatus = new Sprite[2];
	public Image[] starImage = new Image[5];
	
	string url;
	bool isAmazon;

	string title = "Do you like this game?";
	string text = "Review it in the app store!";
	string appleAppId = "YOUR_APPLE_APP_ID";
	
	void Awake(){
		manager = GetComponent<RateTheGame>();
	}
		
	public void RateButton(){
		Rate();
		if(GoogleAnalytics.manager != null){
			GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
				.SetEventCategory("Settings")
				.SetEventAction("Rate"));
		}
	}

	public void Rate(){

        // The fields are overwritten with localized text on every call, so the English defaults
        // are only dictionary keys.
        title = LanguageDictionary.stringList["Do you like this game?"];
        text = LanguageDictionary.stringList["Review it in the app store!"];

        // isAmazon is never assigned in this class, so it stays at its default of false here.
        EtceteraAndroid.askForReviewNow(title, text, isAmazon);

    }
	
	void RateCoins(){
		// The 50 coins go to the live balance and the saved bank value alike.
		Bank.manager.ChangeBalance(50);
		PlayerPrefs.SetInt("bank",PlayerPrefs.GetInt("bank")+50);
		PlayerPrefs.SetInt("rate",1);
	}

}
