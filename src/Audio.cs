/*
 * Central sound player: Awake stores the component in the static manager, so other scripts call
 * Audio.manager.PlayX. Most methods just start or pause one AudioSource assigned in the inspector.
 * OnEnable reads the "music" and "audio" PlayerPrefs flags, muting the theme source and setting
 * the global AudioListener volume, and PlayTheme keeps that muting in force through canPlayTheme.
 * A few methods pick clips at run time: AlternativeDeath by Game.chosenChar, PewTheme by chance,
 * and PlayScream by a weighted random draw that never repeats the previous number.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

	public static Audio manager;

	public AudioSource introAudio, stepsAudio, levelUpAudio, successAudio, errorAudio, clickAudio, contagemAudio, jumpAudio, themeAudio, aguaAudio, flashAudio, moedasAudio, doubleCoinsAudio;
	public AudioSource powerUpAudio, powerUpEndAudio;
	public AudioSource deathAudio;
	public AudioClip death, waterSplash;
	public AudioSource blackEndAudio;
	public AudioSource chuteAudio;
	public AudioSource zombieAudio;
	/// <summary>
	/// grito holds the current draw and ultimoGrito the previous one; both start at 0, so the first
	/// PlayScream keeps drawing until it gets a non-zero value.
	/// </summary>
	private int grito, ultimoGrito;
	public AudioSource grito01Audio, grito02Audio, grito03Audio, wilhelmAudio;
	public AudioSource trainAudio, truckAudio, carAudio;
	public AudioSource roulette;

	public AudioSource altFallAudio;
	public AudioClip horseFall, cowFall, pigFall, duckFall;
	/// <summary>
	/// Two entries match AlternativeDeath's Random.Range(0, 2), whose integer upper bound is
	/// exclusive.
	/// </summary>
	public AudioClip[] pewFall = new AudioClip[2];

	public AudioSource altIntroAudio;
	public AudioClip pewAltIntro;

	[HideInInspector] public bool canPlayTheme = true;

	private AudioSource themeAudioSource;

	/// <summary>
	/// Any character id without its own clip gets a null clip, so Play is still called but there is
	/// no fall clip to play.
	/// </summary>
	public void AlternativeDeath() {
		if (Game.chosenChar == 15) {
			altFallAudio.clip = pewFall[Random.Range(0, 2)];
		} else if (Game.chosenChar == 25) {
			altFallAudio.clip = horseFall;
		} else if (Game.chosenChar == 31) {
			altFallAudio.clip = cowFall;
		} else if (Game.chosenChar == 32) {
			altFallAudio.clip = pigFall;
		} else if (Game.chosenChar == 33) {
			altFallAudio.clip = duckFall;
		} else {
			altFallAudio.clip = null;
		}

		altFallAudio.Play();
	}

	/// <summary>
	/// One time in three (Random.Range(0, 3) returns 0, 1 or 2) the alternative intro clip is
	/// swapped in; otherwise the source plays whatever clip it already holds.
	/// </summary>
	public void PewTheme() {
		int random = Random.Range(0, 3);
		if (random == 0) {
			altIntroAudio.clip = pewAltIntro;
		}

		altIntroAudio.Play();
	}

	void Awake() {
		manager = gameObject.GetComponent<Audio>();
	}

	public void PlayIntro() {
		introAudio.Play();
	}

	void OnEnable() {
		themeAudioSource = themeAudio.GetComponent<AudioSource>();

		// A stored "music" value of 1 means music off; any other value, including 0 for a missing
		// key, leaves the theme on at 0.3 volume.
		if (PlayerPrefs.GetInt("music") == 1) {
			canPlayTheme = false;
			themeAudioSource.volume = 0f;
		} else {
			canPlayTheme = true;
			themeAudioSource.volume = 0.3f;
		}

		// The "audio" flag works the other way round: 0 (or unset) means full sound, and anything
		// else mutes every source through the global listener.
		if (PlayerPrefs.GetInt("audio") == 0) {
			AudioListener.volume = 1f;
		} else {
			AudioListener.volume = 0f;
		}
	}

	/// <summary>
	/// When music is disabled the theme is still started or paused, only at zero volume. A newPitch
	/// of 0 or less leaves the pitch as it is, so PlayTheme(true, 0f) resumes at the current pitch.
	/// </summary>
	public void PlayTheme(bool play = true, float newPitch = 0f) {
		if (!canPlayTheme) {
			themeAudioSource.volume = 0f;
		}
		if (play) {
			themeAudioSource.Play();
		} else {
			themeAudioSource.Pause();
		}
		if (newPitch > 0f) {
			themeAudioSource.pitch = newPitch;
		}
	}

	public void PlayMoedas() {
		moedasAudio.Play();
	}

	public void PlayLevelUp() {
		levelUpAudio.Play();
	}

	public void PlayDeath() {
		deathAudio.Play();
	}

	public void PlayWater() {
		aguaAudio.Play();
	}

	public void PlayGameOver() {
		blackEndAudio.Play();
	}

	public void PlayFlash() {
		flashAudio.Play();
	}

	public void PlaySuccess() {
		successAudio.Play();
	}

	public void PlayError() {
		errorAudio.Play();
	}

	public void PlayClick() {
		clickAudio.Play();
	}

	public void PlayCountdown() {
		contagemAudio.Play();
	}

	public void PlayZombie() {
		zombieAudio.Play();
	}

	public void PlayDouble() {
		doubleCoinsAudio.Play();
	}

	public void PlayPowerUp() {
		powerUpAudio.Play();
	}

	public void PlayPowerUpEnd() {
		powerUpEndAudio.Play();
	}

	public void PlayTrain() {
		trainAudio.Play();
	}

	public void PlayCar() {
		carAudio.Play();
	}

	public void PlayTruck() {
		truckAudio.Play();
	}

	public void PlayRoulette() {
		roulette.Play();
	}

	public void PlayFlyKick() {
		chuteAudio.Play();
	}

	public void PlaySteps(bool play = true) {
		if (play) {
			stepsAudio.Play();
		} else {
			stepsAudio.Pause();
		}
	}

	public void PlayScream() {
		// Draws again from 0..29 until the value differs from the last one, so the same scream
		// band can repeat but the exact number cannot.
		while (grito == ultimoGrito) {
			grito = Random.Range(0, 30);
		}
		ultimoGrito = grito;
		// The four conditions are disjoint, so exactly one scream plays: 0–8 (9 of 30 values),
		// 9–16 (8), 17–22 (6) and 23–29 (7, the Wilhelm source), before the no-repeat rule shifts
		// the odds.
		if (grito <= 8) {
			grito01Audio.Play();
		} if (grito > 8 && grito <= 16) {
			grito02Audio.Play();
		} if (grito > 16 && grito <= 22) {
			grito03Audio.Play();
		} if (grito > 22) {
			wilhelmAudio.Play();
		}
	}
}
