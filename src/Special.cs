using UnityEngine;

/// <summary>
/// The power-ups: 1 is the mushroom (giant and invulnerable), 2 the double coins. One runs at a
/// time and ends by itself after the duration.
/// </summary>
public class Special : MonoBehaviour {

	public static Special manager;
	public static bool activated;
	public bool mushroom;
	public bool doubleCoins;
	public float duration = 6f;

	void Awake() {
		manager = GetComponent<Special>();
		activated = false;
	}

	public void StartSpecial(int special) {
		CancelSpecial(false);
		activated = true;
		Audio.manager.PlayPowerUp();
		if (special == 1) {
			mushroom = true;
			Game.manager.mushrooms++;
			// The player's own coroutine makes it giant and invulnerable for the same time.
			Player.controller.StartCoroutine("Giant", duration);
		} else if (special == 2) {
			doubleCoins = true;
			Game.manager.doubleCoins++;
			Audio.manager.PlayDouble();
		}
		Invoke("EndSpecial", duration);
	}

	void EndSpecial() {
		CancelSpecial(true);
	}

	/// <summary>
	/// Ends the running special; the end sound plays only when asked for and a special was on.
	/// </summary>
	public void CancelSpecial(bool playSound) {
		CancelInvoke("EndSpecial");
		if (activated && playSound) {
			Audio.manager.PlayPowerUpEnd();
		}
		activated = false;
		mushroom = false;
		doubleCoins = false;
	}
}
