/*
 * Runs the pre-race countdown. StartCountdown plays the sound and calls Tres, which chains through
 * Dois and Um to Zero one second apart via Invoke, each step moving the camera to a new angle.
 * Zero starts the race: it enables Energy, sets Game.manager.started, restores Time.timeScale from
 * Game.timeScale and shows the HUD. It then switches off the player's first child after 1 s and
 * this object after 2 s.
 */
using UnityEngine;

public class Countdown : MonoBehaviour {

	public Camera camera1;
	public GameObject panelHUD;
	private UnityEngine.UI.Text countdown;
	public Energy energy;
	public static float tempo = 5f;
	private bool canQuit;

	void Awake() {
		canQuit = false;
		countdown = GetComponent<UnityEngine.UI.Text>();
	}

	public void StartCountdown() {
		tempo = 5f;
		Audio.manager.PlayCountdown();
		Tres();

		if (Game.chosenChar == 15) {
			Audio.manager.PewTheme();
		}
	}

	void Update() {
		// Escape reloads "gameplay" only between Tres and Zero, the window in which canQuit is
		// true.
		if (Input.GetKeyUp(KeyCode.Escape) && canQuit) {
			Application.LoadLevel("gameplay");
		}
	}

	void Tres() {
		canQuit = true;
		countdown.text = string.Empty;
		Invoke("Dois", 1f);
		// These distanceZ values hold because Follow replaces distanceZ on the main camera only
		// once Game.manager.started is true, and Zero is what sets it.
		camera1.GetComponent<Follow>().distanceZ = 4;
		camera1.transform.localPosition = new Vector3(-0.9f, 0.5f, 0);
		camera1.transform.localRotation = Quaternion.Euler(335, 161, 13);
	}

	void Dois() {
		countdown.text = string.Empty;
		Invoke("Um", 1f);
		camera1.GetComponent<Follow>().distanceZ = -5;
		camera1.transform.localPosition = new Vector3(-1.38f, 3f, 0);
		camera1.transform.localRotation = Quaternion.Euler(8.3f, 11.1f, 2.6f);
	}

	void Um() {
		countdown.text = string.Empty;
		Invoke("Zero", 1f);
		camera1.GetComponent<Follow>().distanceZ = -8;
		camera1.transform.localPosition = new Vector3(0f, 5.8f, -19f);
		camera1.transform.localRotation = Quaternion.Euler(8f, 0, 0);
	}

	void Zero() {
		canQuit = false;
		energy.enabled = true;
		Invoke("DisableAutoPilot", 1f);
		countdown.text = string.Empty;
		Audio.manager.PlayTheme(true, 0f);
		Game.manager.started = true;
		Time.timeScale = Game.timeScale;
		Invoke("DisableRun", 2f);
		panelHUD.SetActive(true);
	}

	void DisableAutoPilot() {
		Player.controller.transform.GetChild(0).gameObject.SetActive(false);
	}

	void DisableRun() {
		gameObject.SetActive(false);
	}
}
