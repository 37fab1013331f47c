/*
 * For as long as the coroutine runs, checks the screen orientation every refreshTime seconds and
 * sets the orthographic size to 450 in portrait and 350 otherwise.
 */
using UnityEngine;
using System.Collections;

public class CameraAdapter : MonoBehaviour {

	void Start() {
		StartCoroutine(AdaptToOrientation());
	}

	/// <summary>
	/// The loop never changes enabled, so with the default true it runs until the coroutine is
	/// stopped or the object is destroyed.
	/// </summary>
	IEnumerator AdaptToOrientation(bool enabled = true, float refreshTime = 1f) {
	    while (enabled) {
			if (Screen.orientation == ScreenOrientation.Portrait) {
				GetComponent<Camera>().orthographicSize = 450f;
			} else {
				GetComponent<Camera>().orthographicSize = 350f;
			}
			yield return new WaitForSeconds(refreshTime);
	    }
	}
}
