// The rules, branches and error paths that the jobs rest on, related cases grouped.
using System.Collections.Generic;
using Prime31;
using Stubs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each fact drives the game only through Host steps, key taps, touches and OnTriggerEnter
/// messages, then reads the result back from managers, components and saved prefs. Several facts
/// call Gameplay more than once, so later asserts in a fact see the state of the newest reload.
/// </summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Clones the level's npc prefab so a fact can bump a fresh rival without touching one already
	/// on the course.
	/// </summary>
	static GameObject Rival()
	{
		return Object.Instantiate(Level.manager.npc).gameObject;
	}

	/// <summary>
	/// Chooses a character the way a player would, by sending the selector the collider of the list
	/// entry at that index as a trigger entry.
	/// </summary>
	static void Select(int number)
	{
		CharacterList list = Scenes.Find<CharacterList>();
		CharacterSelector.manager.SendMessage("OnTriggerEnter", list.characters[number].GetComponent<Collider>());
	}

	/// <summary>
	/// Loads level index 2 on top of gameplay and steps once, so Scenes.Find can reach the selector
	/// and list objects before the first Select.
	/// </summary>
	static void CharacterScene()
	{
		Gameplay();
		Application.LoadLevel(2);
		Host.Step();
	}

	[Fact]
	public void LanesStepOnceAndStopAtTheEdges()
	{
		Gameplay();
		StartRun();
		// D then A in quick succession, then D again after 0.2 s, must leave the player near x = 2
		// once the one-second run has let the move settle.
		Tap(KeyCode.D);
		Tap(KeyCode.A);
		Host.Run(0.2f);
		Tap(KeyCode.D);
		Host.Run(1f);
		Assert.InRange(Player.controller.transform.position.x, 1.95f, 2f);
		// Two leftward drags, the first high on the screen and the second low, leave the player
		// near x = 0, one lane left of 2 and not two lanes.
		Host.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-20f, 0f), position = new Vector2(100f, 700f) });
		Host.Step();
		Host.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-20f, 2f), position = new Vector2(100f, 100f) });
		Host.Step();
		Host.Run(1f);
		Assert.InRange(Player.controller.transform.position.x, -0.05f, 0.05f);
		// A mostly upward drag (1, 30) counts as a jump, so the jump counter reads exactly 1.
		Host.Touch(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(1f, 30f), position = new Vector2(100f, 100f) });
		Host.Step();
		Assert.Equal(1, Player.controller.jumps);
	}

	[Fact]
	public void AutopilotJumpsAndTheCameraFitsTheOrientation()
	{
		Gameplay();
		// A trigger entry on the autopilot from an object on layer 12 must make the player jump
		// once with no input.
		Scenes.Find<AutoPilot>().SendMessage("OnTriggerEnter", new GameObject("stump") { layer = 12 }.AddComponent<Collider>());
		Assert.Equal(1, Player.controller.jumps);
		Camera camera = Scenes.Find<CameraAdapter>().GetComponent<Camera>();
		Assert.Equal(350f, camera.orthographicSize);
		// The camera starts at size 350 and is expected to settle on 450 within 1.1 s after a
		// switch to portrait.
		Screen.orientation = ScreenOrientation.Portrait;
		Host.Run(1.1f);
		Assert.Equal(450f, camera.orthographicSize);
	}

	[Fact]
	public void EscapeQuitsOnlyFromTheMenuAndRestartsTheCountdown()
	{
		Gameplay();
		StartRun();
		// Escape during a live run must not ask the host to quit.
		Tap(KeyCode.Escape);
		Assert.False(Host.QuitRequested);
		Gameplay();
		Scenes.Find<Countdown>().StartCountdown();
		Host.Run(0.5f);
		Game game = Game.manager;
		// Escape during the countdown must reload gameplay: the Game manager is a new instance
		// that has not started. Only the next Escape, from that state, requests quit.
		Tap(KeyCode.Escape);
		Assert.True(Game.manager != game);
		Assert.False(Game.manager.started);
		Tap(KeyCode.Escape);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void BranchKnocksBackAndRapidsDrown()
	{
		Gameplay();
		StartRun();
		// A Touch(13) hit sets the body's z velocity to exactly -2.5 and fires the fallBack
		// trigger.
		Touch(13);
		Assert.Equal(-2.5f, Player.controller.GetComponent<Rigidbody>().velocity.z);
		Assert.Contains("fallBack", Player.controller.animator.triggersSet);
		Gameplay();
		StartRun();
		Tap(KeyCode.W);
		Host.Run(1f);
		// After W and a second of running, Touch(16) kills the player, swaps the death clip to the
		// splash sound, starts the first splash particle system and unlocks an achievement.
		Touch(16);
		Assert.True(Player.controller.isDead);
		Assert.Equal(Audio.manager.waterSplash, Audio.manager.deathAudio.clip);
		Assert.True(Game.manager.waterSplash[0].GetComponent<ParticleSystem>().isPlaying);
		Assert.Contains("YOUR_ACHIEVEMENT_ID", PlayGameServices.unlockedAchievements);
	}

	[Fact]
	public void MushroomAndInvulnerabilityPassHazards()
	{
		Gameplay();
		StartRun();
		// Special 1 is active here, so bumping a rival disables the rival's collider and freezes
		// it to Y-only constraint instead of killing the player.
		Special.manager.StartSpecial(1);
		GameObject rival = Rival();
		Bump(rival);
		Assert.False(rival.GetComponent<Collider>().enabled);
		Assert.Equal(RigidbodyConstraints.FreezePositionY, rival.GetComponent<Rigidbody>().constraints);
		// The player survives the later hazards even with god cleared, since special 1 is still
		// running. Touch(28) shows no flash until CancelSpecial ends it.
		Player.controller.god = false;
		GameObject stump = new GameObject("stump");
		stump.AddComponent<Collider>();
		Touch(12, stump);
		Assert.False(stump.GetComponent<Collider>().enabled);
		Bump(Rival());
		Touch(28);
		Assert.False(Player.controller.isDead);
		Assert.False(Game.manager.flash.GetComponent<Image>().enabled);
		Special.manager.CancelSpecial(false);
		Touch(28);
		Assert.True(Game.manager.flash.GetComponent<Image>().enabled);
		Assert.Contains("flash", Game.manager.flash.GetComponent<Animator>().triggersSet);
	}

	[Fact]
	public void CharactersMeetRivalsTheirOwnWay()
	{
		// With character 8, a bump at height 1 is survived and plays the chute sound, while the
		// same bump at height 0 kills.
		Gameplay(8);
		StartRun();
		Player.controller.transform.position = new Vector3(0f, 1f, 0f);
		Bump(Rival());
		Assert.False(Player.controller.isDead);
		Assert.True(Audio.manager.chuteAudio.isPlaying);
		Player.controller.transform.position = Vector3.zero;
		Bump(Rival());
		Assert.True(Player.controller.isDead);

		Gameplay(9);
		StartRun();
		// Character 9 survives a rival bump and gains energy: seeded at 0.5, it reads 0.85
		// afterwards, a rise of 0.35.
		Energy.size.y = 0.5f;
		Bump(Rival());
		Assert.False(Player.controller.isDead);
		Assert.Equal(0.85f, Energy.size.y, 3);

		Gameplay();
		StartRun();
		// The default character dies on an animal, and the animal is flattened to y scale 0.1 and
		// can no longer jump.
		GameObject animal = Object.Instantiate(Level.manager.animal[0]).gameObject;
		Bump(animal);
		Assert.True(Player.controller.isDead);
		Assert.False(animal.GetComponent<Animal>().canJump);
		Assert.Equal(0.1f, animal.transform.localScale.y);
	}

	[Fact]
	public void EnergyClampsAndDrainsToDeath()
	{
		Gameplay();
		StartRun();
		// Starting from 0.9, two recoveries of 0.3 would reach 1.5, but energy is capped at 1.
		// Time scale ends at 1.105, which is 0.01 above the seeded 1.095.
		Energy.size.y = 0.9f;
		Time.timeScale = 1.095f;
		Energy.manager.RecoverEnergy(0.3f);
		Energy.manager.RecoverEnergy(0.3f);
		Assert.Equal(1f, Energy.size.y);
		Assert.Equal(1.105f, Time.timeScale, 3);
		// Near-empty energy drains to zero within half a second, and that kills the player.
		Energy.size.y = 0.01f;
		Host.Run(0.5f);
		Assert.True(Player.controller.isDead);

		// Character 7 runs with the Energy manager disabled, so the same near-empty bar never
		// kills.
		Gameplay(7);
		StartRun();
		Assert.False(Energy.manager.enabled);
		Energy.size.y = 0.01f;
		Host.Run(1f);
		Assert.False(Player.controller.isDead);
	}

	[Fact]
	public void SpecialsEndByThemselves()
	{
		Gameplay();
		StartRun();
		// Special 2 counts one double-coins use and ends on its own before 6.1 s, playing the
		// power-up end sound.
		Special.manager.StartSpecial(2);
		Assert.True(Special.activated);
		Assert.Equal(1, Game.manager.doubleCoins);
		Host.Run(6.1f);
		Assert.False(Special.manager.doubleCoins);
		Assert.True(Audio.manager.powerUpEndAudio.isPlaying);
		// Special 1 ends on its own within 6.3 s. It clears god, restores the character's x scale
		// to 13.5 and counts one mushroom.
		Special.manager.StartSpecial(1);
		Host.Run(6.3f);
		Assert.False(Special.activated);
		Assert.False(Player.controller.god);
		Assert.Equal(13.5f, Player.controller.currentCharacter.localScale.x);
		Assert.Equal(1, Game.manager.mushrooms);
	}

	[Fact]
	public void TimerCountsOnlyTheLiveRunAndOnce()
	{
		Gameplay();
		// The timer stays at 0 before StartRun, however long the host runs.
		Host.Run(3f);
		Assert.Equal(0, Timer.secondsCount);
		StartRun();
		// The count freezes at the Touch(12) hit and resumes only after GetUp. The 3 to 4 range
		// allows for whole-second counting over 4.05 s.
		Touch(12);
		int atDeath = Timer.secondsCount;
		Host.Run(3f);
		Assert.Equal(atDeath, Timer.secondsCount);
		Scenes.Find<GetUpButton>().GetUp();
		Host.Run(4.05f);
		Assert.InRange(Timer.secondsCount - atDeath, 3, 4);
	}

	[Fact]
	public void VideoReviveIsOfferedOnceThenTheRunEnds()
	{
		// With races at 1, the get-up button shows its second sprite, the video offer.
		P31Prefs.setInt("races", 1);
		Gameplay();
		StartRun();
		Touch(12);
		GetUpButton getUp = Scenes.Find<GetUpButton>();
		Assert.Equal(getUp.buttonSprite[1], getUp.getUpImage.sprite);
		// With no lives, GetUp opens the no-lives alert. The button stays up past 6 s while the
		// alert is unanswered, and YES revives the player.
		getUp.GetUp();
		Assert.Equal("You have no extra lives", EtceteraAndroid.alerts[1][0]);
		Host.Run(6f);
		Assert.True(getUp.gameObject.activeSelf);
		EtceteraAndroidManager.alertButtonClicked("YES");
		Assert.False(Player.controller.isDead);
		Host.Run(1.1f);
		// With a life picked up, the next offer counts down again.
		Touch(23);
		Touch(12);
		Host.Run(1f);
		// The renewed countdown reads 4.0 one second after death, so it starts at 5. A second
		// get-up in the same run is not offered: the button hides and races rises to 2.
		Assert.Equal("4.0", getUp.countdown.text);
		getUp.GetUp();
		Host.Run(1.1f);
		Touch(12);
		Assert.False(getUp.gameObject.activeSelf);
		Assert.Equal(2, P31Prefs.getInt("races"));
	}

	[Fact]
	public void UnansweredReviveEndsTheRun()
	{
		Gameplay();
		StartRun();
		Touch(12);
		// An unanswered offer ends the run at the five-second mark. races is still 0 at 4.9 s and
		// 1 at 5.1 s.
		Host.Run(4.9f);
		Assert.Equal(0, P31Prefs.getInt("races"));
		Host.Run(0.2f);
		Assert.Equal(1, P31Prefs.getInt("races"));
		Assert.False(Scenes.Find<GetUpButton>().gameObject.activeSelf);
	}

	[Fact]
	public void BestTimeKeepsTheRecordAndTheCoinTotalResets()
	{
		P31Prefs.setFloat("bestTime", 100f);
		// Seeds the death counter at int.MaxValue / 19 * 17 = 113025455 * 17 = 1921432735. After
		// one game over it must read 17.
		PlayerPrefs.SetInt("randomUselessNumberOfDeath", int.MaxValue / 19 * 17);
		Gameplay();
		StartRun();
		Touch(10);
		Timer.secondsCount = 30;
		// A 30-second run does not beat the stored 100, so bestTime stays 100 and lastTime becomes
		// 30. The label shows 100 s as 1:40.
		Game.manager.GameOver();
		Assert.Equal(100f, P31Prefs.getFloat("bestTime"));
		Assert.Equal(30f, P31Prefs.getFloat("lastTime"));
		Assert.Equal("BEST: 1:40", Game.manager.bestScore.text);
		Assert.Equal(17, PlayerPrefs.GetInt("randomUselessNumberOfDeath"));
		Assert.Equal(1, PlayGameServices.scores["CgkI_uye1vUVEAIQIg"]);
	}

	[Fact]
	public void InterstitialsFallThroughTheNetworks()
	{
		Gameplay();
		// With no Chartboost cache and both other networks ready, the first call shows AdMob and
		// the second shows AdBuddiz.
		Chartboost.cachedInterstitials.Clear();
		AdMob.interstitialReady = true;
		AdBuddizBinding.adReady = true;
		int admob = AdMob.interstitialsShown, adBuddiz = AdBuddizBinding.adsShown, chartboost = Chartboost.interstitialsShown;
		AdHandler.ShowInterstitial("game_over");
		Assert.Equal(admob + 1, AdMob.interstitialsShown);
		AdHandler.ShowInterstitial("game_over");
		Assert.Equal(adBuddiz + 1, AdBuddizBinding.adsShown);
		AdMob.interstitialReady = true;
		// A Chartboost cache failure falls through to AdMob. An AdMob receive failure, after
		// Chartboost has cached, falls through to Chartboost.
		Chartboost.didFailToCacheInterstitial("game_over", "no fill");
		Assert.Equal(admob + 2, AdMob.interstitialsShown);
		Chartboost.cacheInterstitial("game_over");
		AdMob.interstitialFailedToReceiveAd("no fill");
		Assert.Equal(chartboost + 1, Chartboost.interstitialsShown);
		// Once remove_ads is 1, caching and showing change no network's count.
		P31Prefs.setInt("remove_ads", 1);
		AdHandler.Cache("game_over");
		AdHandler.ShowInterstitial("game_over");
		Assert.Equal(chartboost + 1, Chartboost.interstitialsShown);
		Assert.Equal(admob + 2, AdMob.interstitialsShown);
	}

	[Fact]
	public void RewardedVideoFallsBackToAdBuddiz()
	{
		Gameplay();
		Game.manager.panelGameOver.SetActive(true);
		// With Unity Ads uninitialized, no video is reported available. ShowVideo still pays 30
		// coins to the balance and to the saved bank, but only for the first call.
		UnityEngine.Advertisements.Advertisement.isInitialized = false;
		Assert.False(AdHandler.isVideoAvailable());
		AdHandler.ShowVideo("game_over", "money");
		Assert.Equal(30, Bank.balance);
		Assert.Equal(30, PlayerPrefs.GetInt("bank"));
		AdHandler.ShowVideo("game_over", "money");
		Assert.Equal(30, Bank.balance);
	}

	[Fact]
	public void RouletteNeedsThePriceAndRollsOnce()
	{
		PlayerPrefs.SetInt("bank", 100);
		Gameplay();
		Game.manager.panelGameOver.SetActive(true);
		Roulette roulette = Roulette.manager;
		// A balance of 100 is 150 short, so the roulette price is 250 and the button stays hidden.
		// Pressing it anyway spends nothing.
		Assert.Equal("150 COINS TO GO!", roulette.coinsToGo.text);
		Assert.False(roulette.rouletteButton.gameObject.activeSelf);
		roulette.RouletteButton();
		Assert.Equal(100, Bank.balance);
		Bank.manager.ChangeBalance(400);
		// With a balance of 500, two presses cost one spin: 500 - 250 = 250 after the roll.
		roulette.RouletteButton();
		roulette.RouletteButton();
		Host.Run(4f);
		Assert.Equal(250, Bank.balance);
	}

	[Fact]
	public void RouletteRerollsUntilALockedCharacter()
	{
		// Every other index is unlocked, and the excluded indices are left locked too. The roll
		// must still land in the three locked ones, so it never settles on an excluded index.
		int[] excluded = { 5, 6, 7, 8, 9, 26, 27, 28, 29, 30, 41, 43 };
		int[] locked = { 12, 20, 33 };
		for (int i = 0; i < Scenes.CharacterCount; i++)
			if (System.Array.IndexOf(excluded, i) < 0 && System.Array.IndexOf(locked, i) < 0) P31Prefs.setInt("charLock" + i, 1);
		PlayerPrefs.SetInt("bank", 250);
		Gameplay();
		Game.manager.panelGameOver.SetActive(true);
		Roulette.manager.RouletteButton();
		Host.Run(5f);
		Assert.Contains(PlayerPrefs.GetInt("chosenChar"), locked);
	}

	/// <summary>
	/// Reloads gameplay, fakes a run of the given length, opens the game-over panel and reports
	/// whether the free-coins button appeared.
	/// </summary>
	static bool FreeCoinsOfferedAfter(int seconds)
	{
		Gameplay();
		Timer.secondsCount = seconds;
		Game.manager.panelGameOver.SetActive(true);
		return Scenes.Find<FreeCoinsButton>().gameObject.activeSelf;
	}

	[Fact]
	public void FreeCoinsComeEverySecondLongRun()
	{
		P31Prefs.setInt("races", 2);
		bool offered = false;
		// The first offer may need up to three runs of 10 s. After that, 10-second runs alternate
		// between no offer and an offer. A 5-second run gets none, and neither does a player whose
		// races count is 1.
		for (int i = 0; i < 3 && !offered; i++) offered = FreeCoinsOfferedAfter(10);
		Assert.True(offered);
		Assert.False(FreeCoinsOfferedAfter(10));
		Assert.True(FreeCoinsOfferedAfter(10));
		Assert.False(FreeCoinsOfferedAfter(5));
		P31Prefs.setInt("races", 1);
		Assert.False(FreeCoinsOfferedAfter(10));
	}

	[Fact]
	public void CoinPurchaseNeedsTheBank()
	{
		PlayerPrefs.SetInt("bank", 999);
		CharacterScene();
		// With 999 coins, the start button for character 3 is not interactable. Pressing it
		// unlocks nothing, spends nothing and stays on the selection scene.
		Select(3);
		CharacterSelector selector = CharacterSelector.manager;
		Assert.False(selector.startButton.GetComponent<Button>().interactable);
		selector.startButton.GetComponent<SelectCharacter>().StartButton();
		Assert.Equal(0, P31Prefs.getInt("charLock3"));
		Assert.Equal(999, PlayerPrefs.GetInt("bank"));
		Assert.True(Scenes.Find<CharacterList>() != null);
		Select(0);
		Assert.True(selector.playIcon.enabled);
		Assert.Equal(selector.orangeButton, selector.startButton.sprite);
		Assert.True(selector.Facebook.activeSelf);
	}

	[Fact]
	public void BillingStaysUnpaidUntilTheStoreReportsASale()
	{
		CharacterScene();
		Select(12);
		BuyProduct buy = Scenes.Find<BuyProduct>();
		// Neither Buy nor a restore unlocks anything. Only the store's success report for
		// buy.productId sets both charLock12 and remove_ads.
		buy.Buy();
		IAPRetriever.RestorePurchases();
		Assert.Equal(0, P31Prefs.getInt("charLock12"));
		Assert.Equal(0, P31Prefs.getInt("remove_ads"));
		// The store reports the sale of the product that Buy asked for.
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = buy.productId });
		Assert.Equal(1, P31Prefs.getInt("charLock12"));
		Assert.Equal(1, P31Prefs.getInt("remove_ads"));
		// The play icon is hidden right after the sale and is back within 0.6 s.
		Assert.False(CharacterSelector.manager.playIcon.enabled);
		Host.Run(0.6f);
		Assert.True(CharacterSelector.manager.playIcon.enabled);
	}

	[Fact]
	public void AlertButtonsAnswerOnlyTheirLabel()
	{
		// In Portuguese, only the localized label answers an alert. The English "YES" grants
		// nothing, while "SIM" pays the 50-coin follow reward.
		Application.systemLanguage = SystemLanguage.Portuguese;
		Gameplay();
		Scenes.Find<Options>().ShowOptions();
		Scenes.Find<AlertsButton>().ChangeAlerts();
		EtceteraAndroidManager.alertButtonClicked("No");
		Assert.Equal(0, P31Prefs.getInt("alerts"));
		Scenes.Find<FacebookFollow>().FollowButton();
		EtceteraAndroidManager.alertButtonClicked("YES");
		Assert.Equal(0, Bank.balance);
		EtceteraAndroidManager.alertButtonClicked("SIM");
		Assert.Equal(50, Bank.balance);
		Scenes.Find<Options>().ShowOptions();
		EtceteraAndroidManager.alertButtonClicked("Yes");
		Assert.Equal(0, P31Prefs.getInt("alerts"));

		P31Prefs.setInt("races", 1);
		Gameplay();
		StartRun();
		Touch(12);
		Scenes.Find<GetUpButton>().GetUp();
		// The localized give-up label confirms the death and counts the race.
		EtceteraAndroidManager.alertButtonClicked("DESISTIR");
		Assert.True(Player.controller.isDead);
		Assert.Equal(2, P31Prefs.getInt("races"));
	}

	[Fact]
	public void EveryLanguageHasEveryText()
	{
		// The empty string is a key too, so every language must define it.
		string[] keys = { " COINS TO GO!", " FREE COINS!", " UNLOCKED!", "", "BEST: ", "Do you like this game?",
			"Do you want to visit our Facebook page?", "Do you want to watch a video to get up?", "FOLLOW US!",
			"Free gift for you!", "GIVE UP", "Go to the options menu and press the Sign In button", "Here's your gift!", "NO",
			"RATE THE GAME!", "RECORD", "ROULETTE TIME!", "Review it in the app store!", "SIGN IN FIRST!", "STOP", "YES",
			"You have no extra lives", "PURCHASE TIP", "Purchase any character to remove all the advertising",
			"Play on landscape mode!", "Rotate your device to play on Landscape mode", "SIGN IN PLAY GAMES", "SIGN OUT PLAY GAMES" };
		SystemLanguage[] languages = { SystemLanguage.English, SystemLanguage.Portuguese, SystemLanguage.Spanish,
			SystemLanguage.Dutch, SystemLanguage.Japanese, SystemLanguage.Italian, SystemLanguage.French };
		foreach (SystemLanguage language in languages)
		{
			Application.systemLanguage = language;
			// DetectLanguage must pick up each language set here and hold every key for it. The
			// message names the language and key that failed.
			LanguageDictionary.DetectLanguage();
			Assert.Equal(language, LanguageDictionary.systemLanguage);
			foreach (string key in keys) Assert.True(LanguageDictionary.stringList.ContainsKey(key), language + ": " + key);
		}
	}

	[Fact]
	public void CourseLevelsUpAndReusesPassedItemsByTag()
	{
		Gameplay();
		StartRun();
		Timer.secondsCount = 20;
		// At 20 s, NewLevel moves to level 1. The level-up marker passed to the garbage collector
		// is only deactivated.
		Level.manager.NewLevel();
		Assert.Equal(1, Level.manager.level);
		GameObject levelUp = Host.SceneObjects().Find(go => go.tag == "levelUp");
		Scenes.Find<GarbageCollector>().SendMessage("OnTriggerEnter", levelUp.GetComponent<Collider>());
		Assert.False(levelUp.activeSelf);
		// The second level-up needs 45 s: 44 keeps level 1. Level 2 reactivates the same tagged
		// marker instead of adding another.
		Timer.secondsCount = 44;
		Level.manager.NewLevel();
		Assert.Equal(1, Level.manager.level);
		Timer.secondsCount = 45;
		Level.manager.NewLevel();
		Assert.Equal(2, Level.manager.level);
		Assert.True(levelUp.activeSelf);
		Assert.Single(Host.SceneObjects().FindAll(go => go.tag == "levelUp"));

		// Character 41 starts with the second alternate skybox, and child 1's light takes the
		// second night color.
		Gameplay(41);
		Assert.Equal(Level.manager.altSkybox[1], RenderSettings.skybox);
		Assert.Equal(Level.manager.nightColor[1], Level.manager.transform.GetChild(1).GetComponent<Light>().color);
	}

	[Fact]
	public void RivalsJumpRapidsOnceThenDrown()
	{
		// Clearing the static NPC list keeps rivals from earlier facts out of this one.
		NPC.npcList.Clear();
		Gameplay();
		StartRun();
		GameObject rival = Rival();
		Transform sensor = rival.transform.GetChild(0);
		Collider rapids = new GameObject("rapids") { layer = 16 }.AddComponent<Collider>();
		// A rival's first rapids entry on its sensor, child 0, makes it jump and leaves it moving.
		// The second makes it fall: the NPC script is disabled, its collider stays on and the
		// second splash system plays.
		sensor.SendMessage("OnTriggerEnter", rapids);
		Animator animator = rival.transform.GetChild(1).GetComponent<Animator>();
		Assert.Contains("jump", animator.triggersSet);
		Assert.True(rival.GetComponent<NPC>().enabled);
		sensor.SendMessage("OnTriggerEnter", rapids);
		Assert.Contains("fall", animator.triggersSet);
		Assert.False(rival.GetComponent<NPC>().enabled);
		Assert.True(rival.GetComponent<Collider>().enabled);
		Assert.True(Game.manager.waterSplash[1].GetComponent<ParticleSystem>().isPlaying);
	}
}
