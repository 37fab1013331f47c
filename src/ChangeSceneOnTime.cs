/*
 * Loads the scene named in scene once seconds have passed after Start.
 */
using UnityEngine;

public class ChangeSceneOnTime : MonoBehaviour {

	public float seconds = 3;
	public string scene = string.Empty;

	// Use this for initialization
	void Start () {
		// Invoke finds the method by its name string, so renaming ChangeScene silently stops the
		// scene change.
		Invoke("ChangeScene", seconds);
	}

	void ChangeScene() {
		Application.LoadLevel(scene);
	}
}
