using UnityEngine;

public class OnEnableDisable : MonoBehaviour {
	public GameObject target;

	/// <summary>
	/// Turns off other panel while enabling another
	/// </summary>
	void OnEnable (){
		// Disables the target every time this object is enabled, so the two panels can't be open
		// together.
		target.SetActive (false);
	}
}
