// Stand-in for Prime31's AdMob plug-in: an interstitial is ready once requested and counted when
// shown; a failure is raised only through interstitialFailedToReceiveAd.
using System;

namespace Prime31
{
	public static class AdMob
	{
		public static event Action<string> interstitialFailedToReceiveAdEvent;
		public static bool interstitialReady;
		public static int interstitialsShown;
		public static string[] testDevices;

		public static void setTestDevices(string[] devices) { testDevices = devices; }
		public static void requestInterstital(string androidAdUnitId, string iosAdUnitId) { interstitialReady = true; }
		public static bool isInterstitalReady() { return interstitialReady; }

		public static void displayInterstital()
		{
			interstitialReady = false;
			interstitialsShown++;
		}

		public static void interstitialFailedToReceiveAd(string error)
		{
			interstitialReady = false;
			if (interstitialFailedToReceiveAdEvent != null) interstitialFailedToReceiveAdEvent(error);
		}
	}
}
