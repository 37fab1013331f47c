/*
 * Shows or hides the options panel this script is attached to.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options : MonoBehaviour {

	void Update() {
		// Update only runs while the object is active, so Escape can only close the panel.
		if (Input.GetKeyUp(KeyCode.Escape) && gameObject.activeSelf) {
			ShowOptions();
		}
	}
	
	public void ShowOptions(){
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}else{
			gameObject.SetActive(false);
		}
	}
}
