/*
 * Change loads the scene at the build index stored in sceneNumber, as set in the inspector.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	public int sceneNumber;

	public void Change() {
		Application.LoadLevel(sceneNumber);
	}

}
