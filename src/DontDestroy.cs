/*
 * Awake turns off vSync and caps the frame rate at 40; Start then keeps this object alive across
 * scene loads.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	
	void Awake() {
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 40;
	}

	void Start() {
		DontDestroyOnLoad(gameObject);
	}
}
