// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialized; a video shown
// reports Finished to the callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized;
		public static int shown;

		public static void Initialize(string gameId) { isInitialized = true; }
		public static bool isReady(string placementId) { return isInitialized; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			shown++;
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
