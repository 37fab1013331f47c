// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV4, EventHitBuilder): keeps the
// screens and events logged, in order, for the host to read.
using System.Collections.Generic;

public class EventHitBuilder
{
	internal string category, action;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}
}

public class GoogleAnalyticsV4 : UnityEngine.MonoBehaviour
{
	public List<string> screens = new List<string>();
	/// <summary>Each event as "category/action", with "/label/value" where given.</summary>
	public List<string> events = new List<string>();

	public void LogScreen(string title) { screens.Add(title); }
	public void LogEvent(EventHitBuilder builder) { events.Add(builder.category + "/" + builder.action); }

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		events.Add(eventCategory + "/" + eventAction + "/" + eventLabel + "/" + value);
	}
}
