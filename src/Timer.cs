using UnityEngine;
using System.Collections;

/// <summary>
/// The run clock: counts whole seconds while the run is started, at the pace of the multiplier.
/// </summary>
public class Timer : MonoBehaviour {

	public static Timer manager;
	public static int secondsCount;
	// Set to 0 at death and back to 1 on revive.
	public int multiplier = 1;
	private int counter;

	void Awake() {
		manager = GetComponent<Timer>();
		secondsCount = 0;
	}

	void Start() {
		StartCoroutine(TimeCounter());
	}

	/// <summary>
	/// Adds the multiplier every second while the run is started and this component enabled. A
	/// counter started later (on revive) replaces the one before, so seconds are never counted
	/// twice.
	/// </summary>
	public IEnumerator TimeCounter() {
		int current = ++counter;
		while (current == counter) {
			yield return new WaitForSeconds(1f);
			if (current == counter && enabled && Game.manager.started) {
				secondsCount += multiplier;
			}
		}
	}
}
