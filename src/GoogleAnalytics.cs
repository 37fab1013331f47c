using UnityEngine;

public class GoogleAnalytics : MonoBehaviour 
{
	public static GoogleAnalyticsV4 manager;
	// Use this for initialization
	void Awake () 
	{
		// The GoogleAnalyticsV4 component must sit on this same object.
		manager = GetComponent<GoogleAnalyticsV4>();
	}
}
