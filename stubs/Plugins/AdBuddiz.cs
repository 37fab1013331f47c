// Stand-in for the AdBuddiz plug-in: an interstitial is ready once cached and counted when shown;
// the rewarded video is ready once fetched and raises didComplete when shown.
using System;

public static class AdBuddizBinding
{
	public static string publisherKey;
	public static bool adReady;
	public static int adsShown;

	public static void SetAndroidPublisherKey(string key) { publisherKey = key; }
	public static void CacheAds() { adReady = true; }
	public static bool IsReadyToShowAd() { return adReady; }

	public static void ShowAd()
	{
		adReady = false;
		adsShown++;
	}

	public static void LogNative(string message) { UnityEngine.Debug.Log(message); }
	public static void ToastNative(string message) { UnityEngine.Debug.Log(message); }

	public static class RewardedVideo
	{
		public static bool ready;

		public static void Fetch() { ready = true; }
		public static bool IsReadyToShow() { return ready; }

		public static void Show()
		{
			ready = false;
			AdBuddizRewardedVideoManager.Complete();
		}
	}
}

public static class AdBuddizRewardedVideoManager
{
	public static event Action didComplete;

	internal static void Complete()
	{
		if (didComplete != null) didComplete();
	}
}
