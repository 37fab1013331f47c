using UnityEngine;
using Prime31;

/// <summary>
/// Schedules the gift notification. The times are seconds of Time.realtimeSinceStartup.
/// </summary>
public class Gift : MonoBehaviour {

	public static Gift manager;
	public static float lastNotification;
	public static float nextNotification;
	// Seconds from scheduling until the gift notification shows.
	public float giftDelay = 14400f;

	void Awake() {
		manager = GetComponent<Gift>();
	}

	/// <summary>
	/// With alerts on ("alerts" 0) and no notification pending, schedules the next one.
	/// </summary>
	public void CheckNotifications() {
		if (P31Prefs.getInt("alerts") == 0 && Time.realtimeSinceStartup >= lastNotification + nextNotification) {
			lastNotification = Time.realtimeSinceStartup;
			nextNotification = giftDelay;
			EtceteraAndroid.scheduleNotification((long)giftDelay, LanguageDictionary.stringList["Free gift for you!"], LanguageDictionary.stringList["Here's your gift!"]);
		}
	}
}
