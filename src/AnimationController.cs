/*
 * Starts the attached Animation on the "correndo" clip and sets that clip's playback speed from
 * velocidade.
 */
using UnityEngine;

public class AnimationController : MonoBehaviour {

	/// <summary>
	/// Speed multiplier for the clip; 0.5 plays it at half its normal rate.
	/// </summary>
	public float velocidade = 0.5f;

	// Use this for initialization
	void Start () {

		GetComponent<Animation>().Play("correndo");
		GetComponent<Animation>()["correndo"].speed = velocidade;

	}
}
