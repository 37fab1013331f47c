/*
 * Drains a shared energy bar over time and calls Game.manager.Dead once it drops below zero;
 * RecoverEnergy refills it.
 */
using UnityEngine;

public class Energy : MonoBehaviour {

	public static Energy manager;
	public static Vector3 size = new Vector3(1f, 1f, 1f);
	public UnityEngine.UI.Image energySprite;
	private float consumeSpeed = 0.03f;

	void Awake() {
		manager = gameObject.GetComponent<Energy>();
	}

	void Start() {
		size = new Vector3(1f, 1f, 1f);
		//invencible
		if (Game.chosenChar == 7 || Game.chosenChar == 41) {
			gameObject.GetComponent<Energy>().enabled = false;
		}
		//energy red
		if (Game.chosenChar == 9 || Game.chosenChar == 43) {
			energySprite.color = Color.red;
		}
	}

	void Update() {
		if (size.y > 0) {
			// With consumeSpeed 0.03 and a multiplier of 1, a full bar of 1 empties in about 33
			// seconds. The static size is reset to full in Start.
			size.y -= consumeSpeed * Time.deltaTime * Timer.manager.multiplier;
			energySprite.transform.localScale = size;
		}
		if (size.y < 0) {
			Game.manager.Dead();
		}
	}

	public void RecoverEnergy(float amount) {
		if (Time.timeScale < 1.1f) {
			Time.timeScale += 0.01f;
		}
		// Clamps at 1: with y at 0.9 and amount 0.3, y rises only by 0.1. Each call also raises
		// timeScale by 0.01 while it is below 1.1.
		if (size.y + amount <= 1f) {
			size.y += amount;
		} else {
			size.y += (1f - size.y);
		}
		energySprite.transform.localScale = size;
	}
}
