/*
 * Moves this object after the player on the axes chosen by the follow flags, offset by the
 * distance fields. It can also turn to face the player's position flattened to y = 0.
 */
using UnityEngine;

public class Follow : MonoBehaviour {

	private Transform alvo;
	private Vector3 alvoPos = new Vector3(0f, 0f, 0f);

	public float distanceX;
	public int distanceY, distanceZ;
	public bool followX;
	public bool followY;
	public bool followZ;
	public bool lookAtXZ;
	public bool mainCamera = true;

	void Start() {
		alvo = Player.controller.transform;
	}

	void Update() {

		if (alvo != null) {
			alvoPos = new Vector3(alvo.position.x, 0f, alvo.position.z);

			if (mainCamera && Game.manager.started) {
				// Once the race has started, the main camera's depth offset depends on
				// orientation: -6 in either landscape, -8 otherwise, replacing whatever the
				// countdown set.
				if (Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight) {
					distanceZ = -6;
				} else {
					distanceZ = -8;
				}
			}

			if (followX) {
				// X eases rather than snaps: at 40 fps, 10 × 0.025 = 0.25 of the remaining gap is
				// closed each frame, while Y and Z jump straight to the offset.
				transform.position = Vector3.Lerp(transform.position, new Vector3(alvo.transform.position.x + distanceX, transform.position.y, transform.position.z), 10f * Time.deltaTime);
			}
			if (followY) {
				transform.position = new Vector3(transform.position.x, alvo.transform.position.y + distanceY, transform.position.z);
			}
			if (followZ) {
				transform.position = new Vector3(transform.position.x, transform.position.y, alvo.transform.position.z + distanceZ);
			}
			if (lookAtXZ) {
				// Stops turning toward the player once this object is 70 or more units ahead on z.
				if (transform.position.z - alvoPos.z < 70f) {
					transform.LookAt(alvoPos);
				}
			}
		} else {
			alvoPos = Vector3.zero;
		}
	}
}
