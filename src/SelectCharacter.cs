using UnityEngine;
using Prime31;

/// <summary>
/// The start button of the character list: buys the chosen character with coins, or plays with
/// it once it is owned.
/// </summary>
public class SelectCharacter : MonoBehaviour {

	// Coin cost of the character in the selector, set by CharacterSelector.
	public static int cost;

	public void StartButton() {
		if (P31Prefs.getInt("charLock" + Game.chosenChar) == 0) {
			int bank = PlayerPrefs.GetInt("bank");
			if (bank >= cost) {
				PlayerPrefs.SetInt("bank", bank - cost);
				P31Prefs.setInt("charLock" + Game.chosenChar, 1);
				CharacterSelector.manager.EnableSelectButton();
			}
		} else {
			PlayerPrefs.SetInt("chosenChar", Game.chosenChar);
			Application.LoadLevel("gameplay");
		}
	}
}
