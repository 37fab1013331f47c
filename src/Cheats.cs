/*
 * Developer actions meant to be wired to buttons: wiping all saved data behind an Android confirm
 * dialog, toggling every character lock, and adding 1000 coins. ResetAll only opens the dialog.
 * The wipe happens in the alert handler, which is attached only while the component is enabled.
 */
using UnityEngine;
using Prime31;

public class Cheats : MonoBehaviour {

	//Title for the popup
	private string title = "DANGER!";

	//Message for the popup
	private string message = "Are you sure you want to remove all your data?";

	private string[] buttons = new string[] {"Yes","NO!"};

    void OnEnable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
    }


    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }

	/*
	* Removes all information from PlayerPrefs.
	* Used by creators only!
	*/
	public void ResetAll ()
	{
		EtceteraAndroid.showAlert(title, message, buttons[0], buttons[1]);
	}
    
    void alertButtonClickedEvent(string positiveButton)
    {
        // The handler receives the clicked button's label, so any answer other than Yes leaves the
        // data untouched.
        if (positiveButton != buttons[0])
            return;
        print("Removing all data");
        PlayerPrefs.DeleteAll();
        P31Prefs.removeAll();
        Audio.manager.PlayError();
    }
    
	/*
	* Grants access to every skin in the game.
	* Used by creators only!
	*/
	public void Characters ()
	{
		// Turning test mode off relocks characters in PlayerPrefs, while turning it on unlocks
		// them in P31Prefs.
		if(Game.testMode) {
			Game.testMode = false;
			for (int i = 0; i < Game.charNames.Length; i++) {
				if(PlayerPrefs.GetInt("charLock"+i) == 1) {
					PlayerPrefs.SetInt("charLock"+i, 0);
				}
			}
		}
		else
		{
			Game.testMode = true;
			Audio.manager.PlayCar();
			for (int i = 0; i < Game.charNames.Length; i++) {
				if(P31Prefs.getInt("charLock"+i) == 0) {
					P31Prefs.setInt("charLock"+i, 1);
				}
			}
		}
		print("Test mode, all characters unlocked");
	}

	public void Money() {
		// The saved value is written first, then Refresh reloads it into Bank, so the display
		// shows the new total.
		int bank = PlayerPrefs.GetInt("bank");
		PlayerPrefs.SetInt("bank", bank + 1000);
		Bank.manager.Refresh();
		Audio.manager.PlayMoedas();
	}
}
