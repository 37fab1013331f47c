/*
 * Makes the player jump through the static Player.controller whenever this trigger touches a
 * collider on layer 12, 16 or 17.
 */
using UnityEngine;

public class AutoPilot : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		int other_layer = other.gameObject.layer;
		if (other_layer == 12) { //jump bonus
			Player.controller.Jump();
		}
		if (other_layer == 16) {
			Player.controller.Jump();
		}
		if (other_layer == 17) {
			Player.controller.Jump();
		}
	}
}
