// Stand-in for Prime31's EtceteraAndroid: the device's dialogs and notifications are recorded;
// the manager's entry points are what the device calls when a button is pressed or the dialog
// cancelled.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		/// <summary>Each alert shown: title, message, then the button labels.</summary>
		public static readonly List<string[]> alerts = new List<string[]>();
		public static readonly List<string> notifications = new List<string>();
		public static int reviewsAsked;

		public static void showAlert(string title, string message, string positiveButton)
		{
			alerts.Add(new[] { title, message, positiveButton });
		}

		public static void showAlert(string title, string message, string positiveButton, string negativeButton)
		{
			alerts.Add(new[] { title, message, positiveButton, negativeButton });
		}

		public static void askForReviewNow(string title, string message, bool isAmazonAppStore) { reviewsAsked++; }

		public static void scheduleNotification(long secondsFromNow, string title, string subtitle)
		{
			notifications.Add(secondsFromNow + " " + title + " " + subtitle);
		}
	}

	public static class EtceteraAndroidManager
	{
		public static event Action<string> alertButtonClickedEvent;
		public static event Action alertCancelledEvent;

		/// <summary>The device reports the label of the pressed button.</summary>
		public static void alertButtonClicked(string positiveButton)
		{
			if (alertButtonClickedEvent != null) alertButtonClickedEvent(positiveButton);
		}

		public static void alertCancelled()
		{
			if (alertCancelledEvent != null) alertCancelledEvent();
		}
	}
}
