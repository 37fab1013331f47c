/*
 * Logs screenName at Start, only if the analytics manager is set.
 */
using UnityEngine;

public class LogScreen : MonoBehaviour 
{
	public string screenName;
	
	// Use this for initialization
	void Start () 
	{
		if (GoogleAnalytics.manager != null)
		{
			GoogleAnalytics.manager.LogScreen(screenName);
		}
	}
}
