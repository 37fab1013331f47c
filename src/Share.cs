using UnityEngine;

public class Share : MonoBehaviour {

	// What the next share is about, e.g. "roulette" after a character is won.
	public static string shareMoment = string.Empty;
}
