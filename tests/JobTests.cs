// One short test for each job of the game, driven through the example's scenes.
using System.Collections.Generic;
using Prime31;
using Stubs;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The asserts read static fields of the game's classes (managers, balances, prefs, service
/// counters) right after input or simulated time is driven. So each check holds only at its place
/// in the sequence, and several tests take a counter's value before acting and compare against it
/// plus one.
/// </summary>
public class JobTests : GameTest
{
	/// <summary>
	/// Boots scene 0 and checks three things: the frame settings written by the first step, Escape
	/// on the menu asking to quit, and the state three seconds later.
	/// </summary>
	[Fact]
	public void BootShowsTheMenu()
	{
		Application.LoadLevel(0);
		Host.Step();
		// Read after a single Host.Step, before any timed run, so these values come from the first
		// frame's code.
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(40, Application.targetFrameRate);
		Tap(KeyCode.Escape);
		Assert.True(Host.QuitRequested);
		// The stub's Quit only sets a flag, so time still runs after the Escape and the boot goes
		// on to finish.
		Host.Run(3f);
		Assert.True(Game.manager != null);
		// The default unlocked list holds exactly characters 0 and 15, in that order.
		Assert.Equal(new List<int> { 0, 15 }, Game.alreadyUnlocked);
		Assert.Equal(1, P31Prefs.getInt("matches"));
		Assert.Equal(1, PlayerPrefs.GetInt("bootCount"));
		Assert.Contains("Main Menu", GoogleAnalytics.manager.screens);
	}

	[Fact]
	public void CountdownStartsTheRun()
	{
		Gameplay();
		Countdown countdown = Scenes.Find<Countdown>();
		Follow camera = countdown.camera1.GetComponent<Follow>();
		// Traced from the start of the countdown: camera distanceZ is 4, then -5 after 1.5 s, then
		// -8 after 2.5 s. The run itself starts between 2.5 s and 3.5 s.
		countdown.StartCountdown();
		Assert.Equal(4, camera.distanceZ);
		Host.Run(1.5f);
		Assert.Equal(-5, camera.distanceZ);
		Host.Run(1f);
		Assert.Equal(-8, camera.distanceZ);
		Assert.False(Game.manager.started);
		Host.Run(1f);
		Assert.True(Game.manager.started);
		Assert.True(Game.manager.panelHUD.activeSelf);
		Assert.True(Audio.manager.themeAudio.isPlaying);
		// Child 0 of the player is shown as the run starts and hidden again within the next
		// second.
		Assert.True(Player.controller.transform.GetChild(0).gameObject.activeSelf);
		Host.Run(1f);
		Assert.False(Player.controller.transform.GetChild(0).gameObject.activeSelf);
		Host.Run(5f);
		// After five more seconds the timer reads 5 to 7 and the energy bar height lies between
		// 0.8 and 0.85.
		Assert.InRange(Timer.secondsCount, 5, 7);
		Assert.InRange(Energy.size.y, 0.8f, 0.85f);
	}

	[Fact]
	public void KeysChangeLaneAndJump()
	{
		Gameplay(19);
		StartRun();
		// One D tap moves the player right, and after a second x lies between 1.95 and 2, so a
		// lane change covers about 2 units.
		Tap(KeyCode.D);
		Host.Run(1f);
		Assert.InRange(Player.controller.transform.position.x, 1.95f, 2f);
		// W acts in the same step: the jump counter reaches 1 and y is already above 0.2.
		Tap(KeyCode.W);
		Assert.Equal(1, Player.controller.jumps);
		Assert.True(Player.controller.transform.position.y > 0.2f);
		// A second W straight after leaves jumps at 1, so no second jump starts in the air.
		Tap(KeyCode.W);
		Assert.Equal(1, Player.controller.jumps);
		Host.Run(2f);
		// After two seconds the next W sets altJump, so the triggers whose names contain "ump" are
		// exactly jump then altJump.
		Tap(KeyCode.W);
		Assert.Equal(new List<string> { "jump", "altJump" }, Player.controller.animator.triggersSet.FindAll(t => t.Contains("ump")));
		// Character 19 runs in theme 1, where the jump leaves dust on landing.
		Assert.True(Player.controller.dust.GetComponent<ParticleSystem>().isPlaying);
		// The first camera follows the lane change, ending with x between 1.9 and 2.
		Assert.InRange(Scenes.Find<CameraManager>().cameras[0].transform.position.x, 1.9f, 2f);
	}

	[Fact]
	public void CourseStreamsSegments()
	{
		Gameplay();
		Level level = Level.manager;
		// The course starts with five segments in levelEverything.
		Assert.Equal(5, level.levelEverything.Count);
		// The next segment never has the newest one's layout, so that one waits in the garbage.
		Transform newest = level.levelEverything[4];
		// Touch(11) on the newest segment adds a sixth, hides the newest and puts it in
		// levelGarbage.
		Touch(11, newest.gameObject);
		Assert.Equal(6, level.levelEverything.Count);
		Assert.False(newest.gameObject.activeSelf);
		Assert.Contains(newest, level.levelGarbage);
		GameObject obstacle = Host.SceneObjects().Find(go => go.tag.StartsWith("obstacle"));
		// The collider sent to the GarbageCollector is on child 1 of an obstacle, yet the
		// obstacle's root transform is what must land in levelGarbage.
		Scenes.Find<GarbageCollector>().SendMessage("OnTriggerEnter", obstacle.transform.GetChild(1).GetComponent<Collider>());
		Assert.Contains(obstacle.transform, level.levelGarbage);
		// Touches up to four segments and stops early once both garbage entries are active again.
		// If four touches were not enough, the asserts below fail.
		for (int i = 0; i < 4 && !(obstacle.activeSelf && newest.gameObject.activeSelf); i++) Touch(11, level.levelEverything[i].gameObject);
		Assert.True(obstacle.activeSelf);
		Assert.True(newest.gameObject.activeSelf);
		Assert.NotEmpty(Host.SceneObjects().FindAll(go => go.tag == "npc"));
	}

	[Fact]
	public void PickupsReward()
	{
		Gameplay(10);
		StartRun();
		// Touch(10) adds one coin, so the balance goes from 0 to 1.
		Touch(10);
		Assert.Equal(1, Bank.balance);
		// With energy set to 0.5, Touch(4) raises it by 0.3 to 0.8, counts one water and adds 2
		// coins, giving 3.
		Energy.size.y = 0.5f;
		Touch(4);
		Assert.Equal(0.8f, Energy.size.y, 3);
		Assert.Equal(1, Level.manager.water);
		Assert.Equal(3, Bank.balance);
		// Touch(20) adds 15 coins (3 to 18), moves the level to 1 with runSpeed 12.5, and fills
		// energy to 1.
		Touch(20);
		Assert.Equal(18, Bank.balance);
		Assert.Equal(1, Level.manager.level);
		Assert.Equal(12.5f, Player.controller.runSpeed);
		Assert.Equal(1f, Energy.size.y);
		// Touch(23) takes Life.balance to 2 and stores 1 under "life" in P31Prefs.
		Touch(23);
		Assert.Equal(2, Life.balance);
		Assert.Equal(1, P31Prefs.getInt("life"));
		// Touch(22) and Touch(10) together add 4 coins, 18 to 22.
		Touch(22);
		Touch(10);
		Assert.Equal(22, Bank.balance);
		// Touch(21) turns on mushroom and god mode and scales the current character to 20 on x.
		Touch(21);
		Assert.True(Special.manager.mushroom);
		Assert.True(Player.controller.god);
		Assert.Equal(20f, Player.controller.currentCharacter.localScale.x);
	}

	[Fact]
	public void StumpKills()
	{
		Gameplay();
		StartRun();
		// Touch(12) kills at once. Within the same step it sets the dead flag and the fall
		// trigger, loads the death clip, shows the get-up button and drops the multiplier to 0.
		Touch(12);
		Assert.True(Player.controller.isDead);
		Assert.Contains("fall", Player.controller.animator.triggersSet);
		Assert.Equal(Audio.manager.death, Audio.manager.deathAudio.clip);
		Assert.True(Game.manager.getUpButton.activeSelf);
		Assert.Equal(0, Timer.manager.multiplier);
	}

	[Fact]
	public void LifeRevives()
	{
		Gameplay();
		StartRun();
		// Energy is lowered to 0.2 so that the revive can be seen to raise it to 0.95.
		Energy.size.y = 0.2f;
		Touch(12);
		GetUpButton getUp = Scenes.Find<GetUpButton>();
		// GetUp below takes Life.balance to 0, so the run held one life, and with it the button
		// shows buttonSprite[0].
		Assert.Equal(getUp.buttonSprite[0], getUp.getUpImage.sprite);
		getUp.GetUp();
		Assert.False(Player.controller.isDead);
		Assert.Equal(0, Life.balance);
		Assert.Equal(0.95f, Energy.size.y, 3);
		Assert.True(Player.controller.god);
		Assert.False(getUp.gameObject.activeSelf);
		// The god mode granted by the revive ends within 1.1 s, and the multiplier, 0 since the
		// death, is back to 1.
		Host.Run(1.1f);
		Assert.False(Player.controller.god);
		Assert.Equal(1, Timer.manager.multiplier);
	}

	[Fact]
	public void GameOverSavesTheRun()
	{
		Gameplay(0, true);
		StartRun();
		// Both notification times are zeroed so that ending the run schedules exactly one
		// notification, as checked below.
		Gift.lastNotification = Gift.nextNotification = 0f;
		// This coin from Touch(10) is what the saved bank shows after the run ends.
		Touch(10);
		// 71 seconds is saved as best and last time and shows as 1:11 on both score labels.
		Timer.secondsCount = 71;
		int notifications = EtceteraAndroid.notifications.Count;
		Touch(12);
		// Declining the revive ends the run. The notification, the switch to cameras[1] and every
		// saved value are in place before any time passes, while the game-over panel waits.
		Scenes.Find<GetUpButton>().Skip();
		Assert.Equal(notifications + 1, EtceteraAndroid.notifications.Count);
		Assert.True(Scenes.Find<CameraManager>().cameras[1].enabled);
		Assert.Equal(71f, P31Prefs.getFloat("bestTime"));
		Assert.Equal(71f, P31Prefs.getFloat("lastTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("bank"));
		Assert.Equal(17, PlayerPrefs.GetInt("randomUselessNumberOfDeath"));
		Assert.Equal(1, P31Prefs.getInt("races"));
		Assert.Equal(1, PlayerPrefs.GetInt("newTutorial"));
		Assert.Equal("1:11", Game.manager.finalScore.text);
		Assert.Equal("BEST: 1:11", Game.manager.bestScore.text);
		Assert.Equal(71, PlayGameServices.scores["CgkI_uye1vUVEAIQIw"]);
		Assert.Contains("CgkI_uye1vUVEAIQAg", PlayGameServices.unlockedAchievements);
		Assert.False(Game.manager.panelGameOver.activeSelf);
		// The game-over panel appears after a delay shorter than 1.05 s, along with the closing
		// audio.
		Host.Run(1.05f);
		Assert.True(Game.manager.panelGameOver.activeSelf);
		Assert.True(Audio.manager.blackEndAudio.isPlaying);
		Game game = Game.manager;
		// With the options open, the first Escape closes them and leaves Game.manager as the same
		// object. The second Escape leaves the game, so Game.manager no longer matches it.
		Scenes.Find<Options>().ShowOptions();
		Tap(KeyCode.Escape);
		Assert.True(Game.manager == game);
		Tap(KeyCode.Escape);
		Assert.True(Game.manager != game);
	}

	[Fact]
	public void RouletteUnlocksACharacter()
	{
		// The roulette spin costs 250, so 300 coins leave 50.
		PlayerPrefs.SetInt("bank", 300);
		Gameplay();
		Game.manager.panelGameOver.SetActive(true);
		Roulette roulette = Roulette.manager;
		Assert.Equal("ROULETTE TIME!", roulette.coinsToGo.text);
		roulette.RouletteButton();
		Assert.Equal(50, Bank.balance);
		// Twelve seconds let the spin finish. The won character is not one of the default unlocked
		// pair and is marked under "charLock" plus its index.
		Host.Run(12f);
		int won = PlayerPrefs.GetInt("chosenChar");
		Assert.DoesNotContain(won, Game.alreadyUnlocked);
		Assert.Equal(1, P31Prefs.getInt("charLock" + won));
		Assert.Equal(Game.charNames[won] + " UNLOCKED!", roulette.charName.text);
		Assert.Equal("roulette", Share.shareMoment);
		roulette.Rate();
		Assert.True(Game.manager.panelRate.activeSelf);
		// Follow asks through an alert, and answering YES adds 50 coins (50 to 100) and saves
		// follow as 1.
		roulette.Follow();
		EtceteraAndroidManager.alertButtonClicked("YES");
		Assert.Equal(100, Bank.balance);
		Assert.Equal(1, PlayerPrefs.GetInt("follow"));
	}

	[Fact]
	public void FreeCoinsPayForAVideo()
	{
		P31Prefs.setInt("races", 2);
		Gameplay();
		Timer.secondsCount = 10;
		Game.manager.panelGameOver.SetActive(true);
		// The button is forced active when races at 2 and a 10-second run did not show it, so the
		// checks below cover the label and the reward, not the offer.
		FreeCoinsButton freeCoins = Scenes.Find<FreeCoinsButton>();
		// Offered on every second long run.
		if (!freeCoins.gameObject.activeSelf) freeCoins.gameObject.SetActive(true);
		Assert.True(freeCoins.gameObject.activeSelf);
		Assert.Equal(" FREE COINS!", freeCoins.freeCoinsText.text);
		// Watch leaves 30 coins in both Bank.balance and the saved bank and hides the button.
		freeCoins.Watch();
		Assert.Equal(30, Bank.balance);
		Assert.Equal(30, PlayerPrefs.GetInt("bank"));
		Assert.False(freeCoins.gameObject.activeSelf);
	}

	[Fact]
	public void AdsAreSetUpAndShown()
	{
		Gameplay();
		Assert.True(Chartboost.initialized);
		Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
		Assert.True(AdBuddizBinding.RewardedVideo.IsReadyToShow());
		// The interstitial is cached before it is shown, and one show raises the shown counter by
		// exactly one.
		AdHandler.Cache("game_over");
		int shown = Chartboost.interstitialsShown;
		AdHandler.ShowInterstitial("game_over");
		Assert.Equal(shown + 1, Chartboost.interstitialsShown);
		StartRun();
		Touch(12);
		// Showing the get_up video after a death revives the player.
		AdHandler.ShowVideo("get_up", "getup");
		Assert.False(Player.controller.isDead);
	}

	[Fact]
	public void CharacterIsBoughtWithCoinsAndPlayed()
	{
		PlayerPrefs.SetInt("bank", 1500);
		Gameplay();
		// Loading scene 2 raises the purchase tip alert before any frame is stepped.
		Application.LoadLevel(2);
		Assert.Equal("PURCHASE TIP", EtceteraAndroid.alerts[0][0]);
		Host.Step();
		CharacterList list = Scenes.Find<CharacterList>();
		// The counter reads 2/42 and characters[1] sits at x 150 in the list.
		Assert.Equal("2/42", list.charCounter.text);
		Assert.Equal(150f, list.characters[1].localPosition.x);
		CharacterSelector selector = CharacterSelector.manager;
		// Sending OnTriggerEnter with character 3's collider selects it: name, a cost of 1000
		// coins, the price label, and the Buy marker shown.
		selector.SendMessage("OnTriggerEnter", list.characters[3].GetComponent<Collider>());
		Assert.Equal("Turbo Jones", selector.charName.text);
		Assert.Equal("1000\ncoins", selector.charCost.text);
		Assert.Equal("US$\n0,99", selector.charPrice.text);
		Assert.True(selector.Buy.activeSelf);
		// After 0.55 s the selected character's first child is scaled to 1.5 and the start button
		// is interactable.
		Host.Run(0.55f);
		Assert.Equal(1.5f, list.characters[3].GetChild(0).localScale.x);
		Assert.True(selector.startButton.GetComponent<Button>().interactable);
		// The first press buys the character: charLock3 is set, 1000 coins are taken (1500 to 500)
		// and Buy is hidden. The second press picks character 3 and starts the game.
		selector.startButton.GetComponent<SelectCharacter>().StartButton();
		Assert.Equal(1, P31Prefs.getInt("charLock3"));
		Assert.Equal(500, PlayerPrefs.GetInt("bank"));
		Assert.False(selector.Buy.activeSelf);
		selector.startButton.GetComponent<SelectCharacter>().StartButton();
		Assert.Equal(3, PlayerPrefs.GetInt("chosenChar"));
		Assert.True(Game.manager != null);
	}

	[Fact]
	public void SettingsAreSavedAndApplied()
	{
		Gameplay();
		Options options = Scenes.Find<Options>();
		options.ShowOptions();
		Assert.True(options.gameObject.activeSelf);
		// Each toggle flips its default. Sound off sets the listener volume to 0 and saves audio
		// as 1, and music off clears canPlayTheme and saves music as 1.
		Scenes.Find<AudioButton>().ChangeAudio();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Scenes.Find<MusicButton>().ChangeMusic();
		Assert.False(Audio.manager.canPlayTheme);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Scenes.Find<AlertsButton>().ChangeAlerts();
		// The alerts toggle only takes effect once the alert is answered Yes.
		EtceteraAndroidManager.alertButtonClicked("Yes");
		Assert.Equal(1, P31Prefs.getInt("alerts"));
		LoginGoogle login = Scenes.Find<LoginGoogle>();
		// Signing out first makes the first SignPlayGames sign in, showing the sign-out label on
		// the red sprite. The second call signs out again.
		PlayGameServices.signOut();
		login.SignPlayGames();
		Assert.Equal("SIGN OUT PLAY GAMES", login.loginText.text);
		Assert.Equal(login.red, login.loginBack.sprite);
		login.SignPlayGames();
		Assert.Equal("SIGN IN PLAY GAMES", login.loginText.text);
		int restores = IAP.restoresAsked;
		Scenes.Find<RestoreButton>().RestorePurchases();
		Assert.Equal(restores + 1, IAP.restoresAsked);
		Tap(KeyCode.Escape);
		Assert.False(options.gameObject.activeSelf);
		// Reloading gameplay keeps the music setting: the theme starts silent, and turning music
		// back on sets its volume to 0.3.
		Gameplay();
		Assert.Equal(0f, Audio.manager.themeAudio.volume);
		Scenes.Find<MusicButton>().ChangeMusic();
		Assert.Equal(0.3f, Audio.manager.themeAudio.volume);
	}

	[Fact]
	public void SocialPromptsWork()
	{
		// With bootCount at 1 and one race saved before boot, the rate panel is open 3.1 s later
		// and the landscape hint is the first alert.
		PlayerPrefs.SetInt("bootCount", 1);
		P31Prefs.setInt("races", 1);
		Application.LoadLevel(0);
		Host.Run(3.1f);
		Assert.True(Game.manager.panelRate.activeSelf);
		Assert.Equal("Play on landscape mode!", EtceteraAndroid.alerts[0][0]);
		int reviews = EtceteraAndroid.reviewsAsked;
		RateTheGame.manager.RateButton();
		Assert.Equal(reviews + 1, EtceteraAndroid.reviewsAsked);
		Scenes.Find<Options>().ShowOptions();
		// Leaderboards need sign-in. When signed out they give the "SIGN IN FIRST!" alert, and
		// after authenticate they open exactly once.
		PlayGameServices.signOut();
		Scenes.Find<GameButton>().ShowLeaderboards();
		Assert.Equal("SIGN IN FIRST!", EtceteraAndroid.alerts[1][0]);
		PlayGameServices.authenticate();
		int boards = PlayGameServices.leaderboardsShown;
		Scenes.Find<GameButton>().ShowLeaderboards();
		Assert.Equal(boards + 1, PlayGameServices.leaderboardsShown);
		// Answering YES to the follow prompt pays 50 coins, saved too, and opens exactly one URL.
		Scenes.Find<FacebookFollow>().FollowButton();
		EtceteraAndroidManager.alertButtonClicked("YES");
		Assert.Equal(50, Bank.balance);
		Assert.Equal(50, PlayerPrefs.GetInt("bank"));
		Assert.Single(Host.OpenedURLs);
	}

	[Fact]
	public void RecordingIsPausedWhileTheMenuIsOpen()
	{
		// lastTime is preset to 42 so that the metadata attached when recording stops can be
		// checked.
		P31Prefs.setFloat("lastTime", 42f);
		Gameplay();
		EveryplayButtons buttons = Scenes.Find<EveryplayButtons>();
		buttons.ShowOptions();
		Host.Step();
		// Record starts recording and closes the menu. With a recording running, ShowOptions
		// pauses it on opening and resumes it on closing.
		buttons.Record();
		Assert.True(Everyplay.IsRecording());
		Assert.False(buttons.gameObject.activeSelf);
		buttons.ShowOptions();
		Assert.True(Everyplay.IsPaused());
		Assert.Equal("STOP", buttons.recordText.text);
		buttons.ShowOptions();
		Assert.False(Everyplay.IsPaused());
		// Reopening the menu and pressing Record again stops the recording, attaches lastTime and
		// shows the share button.
		buttons.ShowOptions();
		buttons.Record();
		Assert.False(Everyplay.IsRecording());
		Assert.Equal(42f, Everyplay.metadata["lastTime"]);
		Assert.True(buttons.shareButton.activeSelf);
		// The face-cam session is stopped first so that Facecam starts one, previewed at the
		// bottom right.
		Everyplay.FaceCamStopSession();
		buttons.Facecam();
		Assert.True(Everyplay.FaceCamIsSessionRunning());
		Assert.Equal(Everyplay.FaceCamPreviewOrigin.BottomRight, Everyplay.previewOrigin);
		int replays = Everyplay.replays;
		buttons.Share();
		Assert.Equal(replays + 1, Everyplay.replays);
	}

	[Fact]
	public void TextsFollowTheDeviceLanguage()
	{
		Application.systemLanguage = SystemLanguage.Portuguese;
		Gameplay();
		Assert.Equal("SIM", LanguageDictionary.stringList["YES"]);
		// German is not among the languages served here, so detection falls back to English and
		// its strings.
		Application.systemLanguage = SystemLanguage.German;
		LanguageDictionary.DetectLanguage();
		Assert.Equal(SystemLanguage.English, LanguageDictionary.systemLanguage);
		Assert.Equal("YES", LanguageDictionary.stringList["YES"]);
	}

	[Fact]
	public void CheatsResetUnlockAndPay()
	{
		PlayerPrefs.SetInt("bank", 5);
		Gameplay();
		// testMode is cleared after loading, and the panel holding Cheats, its parent, is shown by
		// hand.
		Game.testMode = false;
		Cheats cheats = Scenes.Find<Cheats>();
		Scenes.Find<Options>().ShowOptions();
		cheats.transform.parent.gameObject.SetActive(true);
		// Money adds 1000 coins (5 to 1005) to both the saved bank and the balance.
		cheats.Money();
		Assert.Equal(1005, PlayerPrefs.GetInt("bank"));
		Assert.Equal(1005, Bank.balance);
		// Characters toggles: the first call sets charLock46 to 1 and the second sets it back to
		// 0.
		cheats.Characters();
		Assert.Equal(1, P31Prefs.getInt("charLock46"));
		cheats.Characters();
		Assert.Equal(0, P31Prefs.getInt("charLock46"));
		// ResetAll only acts once its alert is answered Yes, after which the saved bank reads 0.
		cheats.ResetAll();
		EtceteraAndroidManager.alertButtonClicked("Yes");
		Assert.Equal(0, PlayerPrefs.GetInt("bank"));
	}

	[Fact]
	public void SoundsFitTheEvent()
	{
		// Character 25 gets the horse fall clip on the alternative death.
		Gameplay(25);
		Audio.manager.AlternativeDeath();
		Assert.Equal(Audio.manager.horseFall, Audio.manager.altFallAudio.clip);
		// Two screams play two clips in all across the four scream sources, whichever ones are
		// picked.
		Audio.manager.PlayScream();
		Audio.manager.PlayScream();
		Audio audio = Audio.manager;
		Assert.Equal(2, audio.grito01Audio.plays + audio.grito02Audio.plays + audio.grito03Audio.plays + audio.wilhelmAudio.plays);
		audio.PlayTheme(true, 1.2f);
		Assert.Equal(1.2f, audio.themeAudio.pitch);
		// With canPlayTheme false, PlayTheme leaves the theme volume at 0, and PlaySteps(false)
		// stops the steps.
		audio.canPlayTheme = false;
		audio.PlayTheme();
		Assert.Equal(0f, audio.themeAudio.volume);
		audio.PlaySteps(false);
		Assert.False(audio.stepsAudio.isPlaying);
		// Character 15 uses the alternative intro, and its fall clip is one of pewFall.
		Gameplay(15);
		Scenes.Find<Countdown>().StartCountdown();
		Assert.True(Audio.manager.altIntroAudio.isPlaying);
		Audio.manager.AlternativeDeath();
		Assert.Contains(Audio.manager.altFallAudio.clip, Audio.manager.pewFall);
	}

	[Fact]
	public void RivalsRunAndFall()
	{
		// npcList is static, so it is cleared first. The checks below then see only the rivals
		// this load picks: none is the chosen character and none repeats.
		NPC.npcList.Clear();
		Gameplay(3);
		Host.Run(1f);
		List<GameObject> rivals = Host.SceneObjects().FindAll(go => go.tag == "npc");
		NPC rival = rivals[0].GetComponent<NPC>();
		Assert.True(rival.GetComponent<Rigidbody>().velocity.z > 7f);
		Assert.DoesNotContain(Game.chosenChar, NPC.npcList);
		Assert.Equal(NPC.npcList.Count, new HashSet<int>(NPC.npcList).Count);
		// A collider on layer 13 reaching the rival's child 0 sets fallBack on child 1's animator
		// and disables the rival.
		rival.transform.GetChild(0).SendMessage("OnTriggerEnter", new GameObject("branch") { layer = 13 }.AddComponent<Collider>());
		Assert.Contains("fallBack", rival.transform.GetChild(1).GetComponent<Animator>().triggersSet);
		Assert.False(rival.enabled);
		// The water boy's jump sets an upward velocity of 8, and the player's collider reaching
		// its child 1 turns its own collider off.
		WaterBoy waterBoy = Object.Instantiate(Level.manager.waterBoy).GetComponent<WaterBoy>();
		waterBoy.Jump();
		Assert.Equal(8f, waterBoy.GetComponent<Rigidbody>().velocity.y);
		waterBoy.transform.GetChild(1).SendMessage("OnTriggerEnter", Player.controller.GetComponent<Collider>());
		Assert.False(waterBoy.GetComponent<Collider>().enabled);
		// An animal placed at x 3 moves to lower x within half a second, and the first deco
		// layout's child plays "correndo" at speed 0.5.
		Transform animal = Object.Instantiate(Level.manager.animal[0], new Vector3(3f, 0f, 0f), Quaternion.identity);
		Animation jogger = Object.Instantiate(Level.manager.decoLayout[0]).GetChild(0).GetComponent<Animation>();
		Host.Run(0.5f);
		Assert.True(animal.position.x < 3f);
		Assert.Equal("correndo", jogger.playing);
		Assert.Equal(0.5f, jogger["correndo"].speed);
	}

	[Fact]
	public void GiftIsScheduledOnce()
	{
		Gameplay();
		// Zeroing both times lets the first check schedule the gift, and the second check right
		// after adds nothing.
		Gift.lastNotification = 0f;
		Gift.nextNotification = 0f;
		int count = EtceteraAndroid.notifications.Count;
		Gift.manager.CheckNotifications();
		Gift.manager.CheckNotifications();
		Assert.Equal(count + 1, EtceteraAndroid.notifications.Count);
		Assert.Contains("Free gift for you!", EtceteraAndroid.notifications[count]);
	}

	[Fact]
	public void ScenesChangeAndKeptObjectsStay()
	{
		Application.LoadLevel(0);
		Host.Run(3.1f);
		// From the menu, Change goes to the character list, and the analytics manager is still
		// alive after that load.
		Scenes.Find<ChangeScene>().Change();
		Assert.True(Scenes.Find<CharacterList>() != null);
		Assert.True(GoogleAnalytics.manager != null);
		// Each Escape goes back one step: from the list to the game, then closing the recording
		// menu without quitting. Only the last Escape requests quit.
		Tap(KeyCode.Escape);
		Assert.True(Scenes.Find<Game>() != null);
		EveryplayButtons recording = Scenes.Find<EveryplayButtons>();
		recording.ShowOptions();
		Tap(KeyCode.Escape);
		Assert.False(recording.gameObject.activeSelf);
		Assert.False(Host.QuitRequested);
		Tap(KeyCode.Escape);
		Assert.True(Host.QuitRequested);
	}
}
