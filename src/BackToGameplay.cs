using UnityEngine;

public class BackToGameplay : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			ChangeScene();
		}
	}

	/// <summary>
	/// Escape or a direct call returns to the "gameplay" scene unless another name is given.
	/// </summary>
	public void ChangeScene(string sceneName = "gameplay") {
		Application.LoadLevel(sceneName);
	}
}
