// Stand-in for Prime31's Chartboost plug-in: interstitials are cached per location and counted
// when shown; the failure events are raised only through the entry points below.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class Chartboost
	{
		public static event Action<string, string> didFailToCacheInterstitialEvent;
		public static event Action<int> didCompleteRewardedVideoEvent;
		public static event Action<string, string> didFinishRewardedVideoEvent;
		public static event Action<string, string> didFailToLoadRewardedVideoEvent;
		public static bool initialized;
		public static readonly HashSet<string> cachedInterstitials = new HashSet<string>();
		public static int interstitialsShown;

		public static void init(string androidAppId, string androidAppSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession)
		{
			initialized = true;
		}

		/// <summary>
		/// In this stub, caching succeeds at once with no request being made, whereas Chartboost
		/// caches over the network and reports the result later through events.
		/// </summary>
		public static void cacheInterstitial(string location) { cachedInterstitials.Add(location); }
		public static bool hasCachedInterstitial(string location) { return cachedInterstitials.Contains(location); }

		public static void showInterstitial(string location)
		{
			cachedInterstitials.Remove(location);
			interstitialsShown++;
		}

		public static void didFailToCacheInterstitial(string location, string error)
		{
			cachedInterstitials.Remove(location);
			if (didFailToCacheInterstitialEvent != null) didFailToCacheInterstitialEvent(location, error);
		}

		public static void didFailToLoadRewardedVideo(string location, string error)
		{
			if (didFailToLoadRewardedVideoEvent != null) didFailToLoadRewardedVideoEvent(location, error);
		}
	}
}
