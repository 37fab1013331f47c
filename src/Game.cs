/*
 * Runs the race scene's life cycle. On load it restores the chosen character and the unlocked set
 * from preferences. On death it freezes the timer, player and audio. At game over it saves stats,
 * fills the score panel, reports analytics and Play Games scores and achievements, and then shows
 * the panel and an ad after a one-second delay. Other scripts reach it through the static manager
 * and the static character tables. Roulette writes to these tables, and FreeCoinsButton writes to
 * startCount.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using Prime31;

public class Game : MonoBehaviour {
	
	public Font japaneseFont;
    public Font arabicFont;
    public Font traditionalChineseFont;

    //Everyplay
    public static bool autoRecording  = false;

	public static Game manager;
	public static int chosenChar;

	public static bool testMode = false;
	
	public GameObject pauseButton;
	public GameObject panelGameOver;
	public GameObject panelHUD;
	public GameObject panelRate;
	public GameObject getUpButton;
	public GameObject replayButton;
	
	public GameObject flash;
	
	public bool started = false;

	public int mushrooms;
	public int doubleCoins;
	
	public Transform[] waterSplash = new Transform[2];
	
	public Text finalScore;
	public Text bestScore;
	
	public GameObject gameOverBank;

	/// <summary>
	/// The index in this array is the character id used by the charLock preference keys, by
	/// chosenChar and by Roulette.
	/// </summary>
	public static string[] charNames =  {
		"Axel Windrunner", "Tommy Run", "Mary Speed", "Turbo Jones", "Britney Speed", "Harley Dave", "Sharp Mike", "Alfred", "Ninja Guy", 
		"The Running Dead", "Robbert", "Red Max", "Volt", "Black Mamba", "Rainbow", "Pew Die Gump", "DaRk_LoRd_666", "Chuck Morris", "Agent 51", 
		"Sheriff", "Paiasso", "Mr. Officer", "Disco Dude", "Kawai", "Peace Enforcer", "Horseman", "Blue", "Pink", "Red", "Yellow", "Black", 
		"Vaca Loca", "Capitalist", "Duckface", "Lionman", "Captain", "Retro Gunner", "Captain's Daughter", "Chicken Boy", "Forrest Bump", "Retro Lumber",
		"Speedy Mummy", "Pimpkin", "Zombie Lady", "Demongo", "Santa", "Santa's Dog", 
	};
	
	/// <summary>
	/// Holds 1 at each unlocked character index. It is only filled in up to charNames.Length.
	/// </summary>
	public static int [] charLocks = new int [100];
	
	public static List<int> alreadyUnlocked = new List<int>();

	/// <summary>
	/// Copied into Time.timeScale on every scene Start, so a value set here carries over into the
	/// next race.
	/// </summary>
	public static float timeScale = 1f;
	
	void Awake(){
		
        if (GoogleAnalytics.manager != null) {
            GoogleAnalytics.manager.LogScreen("Main Menu");
        }

        LanguageDictionary.DetectLanguage();
		
		manager = GetComponent<Game>();
		chosenChar = PlayerPrefs.GetInt("chosenChar");
		// Statics survive scene reloads, so the list is cleared before it is rebuilt or earlier
		// entries would repeat.
		alreadyUnlocked.Clear();
		// Characters 0 and 15 are always marked unlocked before the scan.
		P31Prefs.setInt("charLock0", 1);
		P31Prefs.setInt("charLock15", 1);
		
		for (int i = 0; i < charNames.Length; i++) {
			if (PlayerPrefs.GetInt("charLock"+i) == 1) {
				charLocks[i] = 1;
				alreadyUnlocked.Add(i);
			}
		}
		
		// Counts scene loads within the session; a value above 1 means this is not the first race
		// since launch.
		startCount++;

	}
	
	// Use this for initialization
	void Start () {
		Audio.manager.PlayTheme(false,0);
		P31Prefs.setInt("matches",P31Prefs.getInt("matches") + 1);
		started = false;
		
		Time.timeScale = timeScale;
	}

	/// <summary>
	/// Selects the death animation: 0 plays "fall", 1 plays "fallBack", and any other value plays
	/// no trigger.
	/// </summary>
	public static int death = 0;
	
	public void Dead(){

		// The isDead guard makes repeated calls harmless; only the first one stops the run.
		if (!Player.controller.isDead){
			
			if (Timer.manager != null) {
				Timer.manager.enabled = false;
				Timer.manager.multiplier = 0;
			}
			
			Player.controller.enabled = false;
			
			pauseButton.SetActive(false);
			
			Audio.manager.AlternativeDeath();
			Audio.manager.PlayDeath();
			Audio.manager.PlayTheme(false, 0);
			Audio.manager.PlaySteps(false);
			
			if (death == 0){
				Player.controller.animator.SetTrigger("fall");
			}if (death == 1){
				Player.controller.animator.SetTrigger("fallBack");
			}
			
			getUpButton.SetActive(true);
			
			Player.controller.isDead = true;
			
		}
		
	}
	
	void Ads(){
		// Random.Range with ints excludes 4, so values 1 to 3 show an interstitial, about 3 in 4
		// game overs, never on the first start. The next ad is cached either way.
		int additionalRandom = Random.Range(0, 4);
		if (additionalRandom != 0 && startCount > 1) {
			AdHandler.ShowInterstitial("game_over");
		}
		AdHandler.Cache("game_over");
	}
	
	public static int startCount = 0;
	
	public void GameOver() {
		
		Gift.manager.CheckNotifications();
		
		CameraManager.manager.ChangeCamera();
		
		
		
		Audio.manager.PlayTheme(false,0);
		
		
		panelHUD.SetActive(false);
		
		Special.manager.CancelSpecial(false);
		
		// The panel appears one second later, while stats are saved right away.
		Invoke ("ShowGameOver", 1f);
		// This must run before bestScore is read below and before CheckAchievements, so both see
		// this race's record.
		SaveStats();
		
		
		// Shows minutes and zero-padded seconds, so 125 seconds reads "2:05".
		string time = string.Format("{0:0}:{1:00}", Mathf.Floor(Timer.secondsCount / 60), Timer.secondsCount % 60);
        finalScore.text = time;
		
		float best = P31Prefs.getFloat("bestTime");
        string bestTime = string.Format("{0:0}:{1:00}", Mathf.Floor(best / 60), best % 60);
        bestScore.text = LanguageDictionary.stringList["BEST: "] + bestTime;
		
		
		if(GoogleAnalytics.manager != null){
			GoogleAnalytics.manager.LogEvent( new EventHitBuilder()
			                                 .SetEventCategory("Used character")
			                                 .SetEventAction(charNames[chosenChar]));
			                                 
			GoogleAnalytics.manager.LogEvent("Race Stats", "Time","Seconds", Timer.secondsCount);
			GoogleAnalytics.manager.LogEvent("Race Stats", "Collected coins","Total", Bank.manager.newCoins);
			GoogleAnalytics.manager.LogEvent("Race Stats", "Collected bottles","Total", Level.manager.water);
			
			GoogleAnalytics.manager.LogEvent("Race Stats", "Jumps","Total", Player.controller.jumps);
		}
		
		CheckAchievements();
		
	}
	
	void ShowGameOver(){
		
		
		Audio.manager.PlayGameOver();
		
		panelGameOver.SetActive(true);
		gameOverBank.SetActive(true);
		
		
		
		// After an automatic recording the replay button stays available; otherwise it is hidden
		// because there is nothing to replay.
		if (autoRecording) {
			Everyplay.StopRecording();
			print("Auto Recording stopped");
			autoRecording = false;
		}else{
			replayButton.SetActive(false);
		}
		
		Ads();
	}

    void CheckAchievements() {

        // Decodes the lifetime coin total that SaveStats stores as a multiple of 17.
        int gold = PlayerPrefs.GetInt("randomUselessNumberOfDeath") / 17;

        PlayGameServices.submitScore("CgkI_uye1vUVEAIQIw", Timer.secondsCount);
        PlayGameServices.submitScore("CgkI_uye1vUVEAIQIg", gold);

        if (P31Prefs.getInt("tutorial") == 1 || startCount  > 1) {
			PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQAg", true);
		}
		
		// The time thresholds stack, so a best of 200 seconds unlocks the 60, 120 and 180 second
		// achievements at once.
		if (P31Prefs.getFloat("bestTime") >= 60) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQCA", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 120) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQCQ", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 180) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQCg", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 240) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQDA", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 300) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQCw", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 360) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQDQ", true);
		}
		
		if (P31Prefs.getFloat("bestTime") >= 420) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQDg", true);
		}
		
		if (Bank.balance > 50) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQAw", true);
		}
		
		if (Bank.balance > 75) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQBQ", true);
		}
		
		if (Bank.balance > 100) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQBg", true);
		}
		
		if (Bank.balance > 150) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQEA", true);
		}
		
		if (mushrooms > 0) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQFQ", true);
		}
		
		if (doubleCoins > 0) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQFg", true);
		}
		
		if (Level.manager.level > 0) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQIQ", true);
		}
		
		if (Level.manager.water > 0) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQHQ", true);
		}
		
		if (Level.manager.water > 9) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQHg", true);
		}
		
		if (Level.manager.water > 24) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQHw", true);
		}
		
		// The checks use "greater than", so 9 means 10 or more jumps; the water checks give 1, 10
		// and 25 or more.
		if (Player.controller.jumps > 9) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQGQ", true);
		}
		
		if (Player.controller.jumps > 19) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQGg", true);
		}
		
		if (Player.controller.jumps > 29) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQGw", true);
		}
		
		if (Player.controller.jumps > 49) {
            PlayGameServices.unlockAchievement("CgkI_uye1vUVEAIQHA", true);
		}
	}

    public void SaveStats (){
		// A tutorial run that reaches game over ends the tutorial.
		if (Level.manager.tutorial == 1) {
			PlayerPrefs.SetInt("newTutorial", 1);
			P31Prefs.setInt("tutorial", 1);
		}
		P31Prefs.setInt("life",Life.balance);
		P31Prefs.setFloat("lastTime",Timer.secondsCount);
		
		// Only a strictly longer time replaces the record; a tie keeps the old one.
		if (Timer.secondsCount > P31Prefs.getFloat("bestTime")) {
			P31Prefs.setFloat("bestTime",Timer.secondsCount);
			
			if(GoogleAnalytics.manager != null){
				GoogleAnalytics.manager.LogEvent("Career Stats", "Best Time","Seconds", Timer.secondsCount);
			}
		}
		
		PlayerPrefs.SetInt("bank", Bank.balance);
		
		// Decodes the lifetime coin total; it resets to 0 where multiplying by up to 19 would leave
		// int range.
		int lifetimeCoins = PlayerPrefs.GetInt("randomUselessNumberOfDeath")/17;
		
		//Prevention (overflow)
		if (lifetimeCoins > int.MaxValue / 19 - Bank.manager.newCoins) {
			lifetimeCoins = 0;
		}
		
		// Worked example: a stored 170 decodes to 10. With 5 new coins the four keys become 255,
		// 285, 240 and 270.
		PlayerPrefs.SetInt("randomUselessNumberOfDeath", ((lifetimeCoins+Bank.manager.newCoins)*17));
		PlayerPrefs.SetInt("randomUselessNumberOfLife", ((lifetimeCoins+Bank.manager.newCoins)*19));
		
		PlayerPrefs.SetInt("randomNumberChosenByDevil", ((lifetimeCoins+Bank.manager.newCoins)*16));
		PlayerPrefs.SetInt("randomNumberChosenByGod", ((lifetimeCoins+Bank.manager.newCoins)*18));
		
		//Store number of races to device
		
		int raceCount = P31Prefs.getInt("races");
		
		// FreeCoinsButton and Roulette read this count to gate offers for new players.
		P31Prefs.setInt("races",(raceCount+1));
		
		
		byte[] data = System.Text.Encoding.UTF8.GetBytes("AllSaveData");
		// Saves a cloud snapshot named "saveData"; conflicts are resolved in favour of the most
		// recently modified copy.
		PlayGameServices.saveSnapshot("saveData", true, data, "Characters, coins, lives, time records, etc", GPGSnapshotConflictPolicy.MOST_RECENTLY_MODIFIED);
	}
}
