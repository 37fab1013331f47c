/*
 * Runs the game-over character roulette. Once the bank reaches price, RefreshStatus shows the roll
 * button. Roll charges the coins and runs a slowing shuffle coroutine. The coroutine lands on a
 * character and saves it as unlocked and chosen. The same panel also offers rate and follow
 * prompts, and the follow prompt's native dialog answer is handled through the shared alert event.
 * Static flags keep the result screen in place for a couple of enables after a win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using Prime31;

public class Roulette : MonoBehaviour {

	/// <summary>
	/// Static state outlives this component: lastChar is the character shown last and also the one
	/// unlocked at the end of a roll.
	/// </summary>
	public static Roulette manager;
	public static bool justRewarded;
	
	public Image icon;
	public Text charName;
	
	public Image charImage;
	
	public Sprite[] charSprite = new Sprite[38];
	
	bool rolled;
	bool complete = false;

	public Text coinsToGo;

	public static int price = 250;
	
	public Transform rouletteButton;
	
	public GameObject roulettePanel;
	
	public GameObject gameOverButtons;
	

	public static int justRewardedCount;
	
	public static int lastChar;
	
	int randomChar;
	
	string title = "Do you like this game?";
	string text = "Review it in the app store!";
	string appleAppId = "YOUR_APPLE_APP_ID";
	
	//Rate
	public Sprite yellowButton;
	public Sprite redButton;
	public Sprite blueButton;
	public Text rateText;
	public Sprite rateIcon;
	
	string url;
	bool isAmazon;
	
	string [] buttons = { "YES", "NO" };
	
	void Awake () {
		manager = GetComponent<Roulette>();
	}
	
	
	// Use this for initialization
	void OnEnable () {

		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
		
		// For players past 3 races, a fresh win skips RefreshStatus. Trace: after a roll the count
		// is 0, and a disable makes it 1, so the next enable still skips. Another disable makes it
		// 2, and that enable clears the flag; RefreshStatus runs again from the enable after that.
		if (justRewarded && P31Prefs.getInt("races") > 3) {
			if (justRewardedCount > 1) {
				justRewarded = false;
				justRewardedCount = 0;
			}
		}else{
			RefreshStatus();
		}
	}
	
	void ShowRouletteButton(){
		rouletteButton.gameObject.SetActive(true);
	}
	
	void OnDisable () {
		justRewardedCount++;
		
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
	}
	
	void AskRate(){
		
		// The button is reused: first for rating, then for following, and it is hidden once both
		// flags are set.
		if (PlayerPrefs.GetInt("rate") == 0) {
			rateText.text = LanguageDictionary.stringList["RATE THE GAME!"];
			icon.sprite = rateIcon;
		}else if (PlayerPrefs.GetInt("follow") == 0) {
			rateText.text = LanguageDictionary.stringList["FOLLOW US!"];
			icon.sprite = rateIcon;
		}else{
			rouletteButton.gameObject.SetActive(false);
		}
	}
	
	
	public void RouletteButton(){
		Roll();
	}
	
	void Roll(){
		int balance = Bank.balance;
		
		// rolled is only ever set to true, so each component instance rolls at most once, and only
		// with at least price coins.
		if (!rolled && balance >= price){
			roulettePanel.SetActive(true);
			StartCoroutine(Randomize(3, 0.01f));
			rolled = true;
		}
		
		// The button is hidden, the achievement call made and the event logged whether or not a
		// roll started.
		rouletteButton.gameObject.SetActive(false);
		PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQFA", true);
		if (GoogleAnalytics.manager != null) {
			GoogleAnalytics.manager.LogEvent( new EventHitBuilder()
			                                 .SetEventCategory("Roulette")
			                                 .SetEventAction("Rolled"));
		}
	}
	
	IEnumerator Randomize(int repetitions, float speed){
		randomChar = 0;

		gameOverButtons.SetActive(false);

		// The coins are taken and saved before the animation, so leaving mid-spin keeps the
		// charge.
		Bank.manager.ChangeBalance(-price);
		
		P31Prefs.setInt("bank",Bank.balance);
		
        // The delay grows by half each step from 0.01 s, giving 12 swaps, from 0.01 s up to about
        // 0.86 s, roughly 2.6 s in all.
        while (speed < 1) {
            yield return new WaitForSeconds(speed);
			
			roulettePanel.GetComponent<AudioSource>().Play();
			
			Swap();
			speed *= 1.5f; //Exponential is better than linear
		}
		if (speed >= 1) {
			Audio.manager.PlayRoulette();
			
			// While fewer than 33 characters are unlocked, it keeps swapping until it lands on one
			// not yet owned.
			if (Game.alreadyUnlocked.Count < 33) {
				while (Game.alreadyUnlocked.Contains(randomChar)) {
					Swap();
				}
			}
			
			charName.text = Game.charNames[lastChar] + LanguageDictionary.stringList[" UNLOCKED!"];
			
			P31Prefs.setInt("charLock"+lastChar, 1);
			PlayerPrefs.SetInt("chosenChar",lastChar);
			
			PlayerPrefs.SetInt("roulette",1);

			Share.shareMoment = "roulette";
			
			justRewarded = true;
			justRewardedCount = 0;

			gameOverButtons.SetActive(true);

			PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQBA", true);
			
			// The incremental achievement is bumped by 100 once characters 1 to 4 are all
			// unlocked.
			if (PlayerPrefs.GetInt("charLock1") == 1 && 
			    PlayerPrefs.GetInt("charLock2") == 1 && 
			    PlayerPrefs.GetInt("charLock3") == 1 && 
			    PlayerPrefs.GetInt("charLock4") == 1) {

				PlayGameServices.incrementAchievement("CgkI_uye1vUVEAIQBw", 100);
			}
			
			complete = true;
		}
		
	}
	
	void Swap(){

		// The pick never equals the previous one, so every step visibly changes. The listed
		// indices are excluded, and the range follows the length set on charSprite.
		randomChar = Random.Range(0, charSprite.Length);

		while (randomChar == lastChar || 
			   randomChar == 5 ||
			   randomChar == 6 ||
			   randomChar == 7 ||
			   randomChar == 8 ||
			   randomChar == 9 ||
			   randomChar == 26 ||
			   randomChar == 27 ||
			   randomChar == 28 ||
			   randomChar == 29 ||
			   randomChar == 30 ||
			   randomChar == 41 ||
			   randomChar == 43) {
			randomChar = Random.Range(0, charSprite.Length);
		}
		
		lastChar = randomChar;
		
		charImage.sprite = charSprite[randomChar];
		charName.text = Game.charNames[lastChar];
	}
	
	public void RefreshStatus(){
		// With the default price of 250, a balance of 180 shows 70 coins to go and keeps the
		// button hidden.
		if (price-Bank.balance > 0) {
			coinsToGo.text = LanguageDictionary.stringList[""]+(price - Bank.balance).ToString() + LanguageDictionary.stringList[" COINS TO GO!"];
			rouletteButton.gameObject.SetActive(false);
		}else{
			
			GetComponent<AudioSource>().Play();
			coinsToGo.text = LanguageDictionary.stringList["ROULETTE TIME!"];

			rouletteButton.gameObject.SetActive(true);

			gameOverButtons.SetActive(true);


			if (GoogleAnalytics.manager != null) {
				GoogleAnalytics.manager.LogEvent( new EventHitBuilder()
				                                 .SetEventCategory("Roulette")
				                                 .SetEventAction("Available"));
			}
		}
	}
	
	/// <summary>
	/// True exactly when the balance is at least price; FreeCoinsButton uses it to hide its offer.
	/// </summary>
	public static bool CanRoll(){
		if (price-Bank.balance > 0) {
			return false;
		}
		else {
			return true;
		}
	}
	
	public void Rate(){
		Game.manager.panelRate.SetActive(true);

	}
	
	void RateCoins(){
		Bank.manager.ChangeBalance(50);
		PlayerPrefs.SetInt("bank",PlayerPrefs.GetInt("bank")+50);
		PlayerPrefs.SetInt("rate",1);
	}
	
	public void Follow(){
		title = LanguageDictionary.stringList["FOLLOW US!"];
		text = LanguageDictionary.stringList["Do you want to visit our Facebook page?"];
		
		// The localized labels are stored back into buttons, so alertButtonClicked compares
		// replies against the text the dialog actually showed.
		buttons[0] = LanguageDictionary.stringList["YES"];
		buttons[1] = LanguageDictionary.stringList["NO"];
		
		EtceteraAndroid.showAlert(title, text, buttons[0], buttons[1]);
	}
	
	void ShowFacebook(){
		
		Application.OpenURL("https://www.facebook.com/BravoTec");
		
		// Following adds 50 to both the live and saved bank, and sets the "follow" flag that
		// AskRate checks.
		Bank.manager.ChangeBalance(50);
		PlayerPrefs.SetInt("bank",PlayerPrefs.GetInt("bank")+50);
		PlayerPrefs.SetInt("follow",1);
	}
    
	void alertButtonClicked( string buttonText )
	{
		if (buttonText == buttons[0]) {
			//open facebook on click
			ShowFacebook();
		}
	}

}
