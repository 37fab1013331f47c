/*
 * Routes the game's ads across several networks. Interstitials try Chartboost, then AdMob, then
 * AdBuddiz, and rewarded videos try Unity Ads, then AdBuddiz. Awake runs Initialize to set the
 * networks up, and OnEnable and OnDisable attach and detach handlers on the networks' static
 * events, so a failed load falls back to another network and a completed video pays out. The
 * static reward string is shared state: ShowVideo stores it before showing, and Reward reads it
 * later to choose between coins and a revive. Everyplay recording is paused before a video and
 * resumed in Reward.
 */
using UnityEngine;
using Prime31;

public class AdHandler : MonoBehaviour
{
    static System.Action<UnityEngine.Advertisements.ShowResult> ab;
    /// <summary>
    /// Written by ShowVideo and read by Reward. Only "money" and "getup" pay out; any other value
    /// makes Reward just resume recording.
    /// </summary>
    public static string reward = "money";
    public static string adColonyStore = string.Empty;
    public static string adColonyAppID = string.Empty;
    public static string adColonyZoneID = string.Empty;
    public static string chartboostAndroidAppID = "YOUR_CHARTBOOST_ANDROID_APP_ID";
    public static string chartboostAndroidSign = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";
    public static string chartboostIOSAppID = "YOUR_CHARTBOOST_IOS_APP_ID";
    public static string chartboostIOSSign = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
    public static string AdbuddizAndroidID = "YOUR_ADBUDDIZ_ANDROID_PUBLISHER_KEY";
    public static string AdbuddizIOSID = "YOUR_ADBUDDIZ_IOS_PUBLISHER_KEY";

    void Awake()
    {
        // Every instance of this component initializes all networks again when it wakes.
        Initialize();
    }

    /// <summary>
    /// The events are static, so handlers are removed in OnDisable; otherwise a disabled or
    /// destroyed component would still receive them.
    /// </summary>
    void OnEnable()
    {
        // Listen to all impression-related events
        Chartboost.didFailToCacheInterstitialEvent += didFailToLoadInterstitialChartboost;
        AdMob.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdMob;
        Chartboost.didCompleteRewardedVideoEvent += didCompleteRewardedVideoChartboost;
        Chartboost.didFinishRewardedVideoEvent += didFinishRewardedVideoChartboost;
        Chartboost.didFailToLoadRewardedVideoEvent += didFailToLoadRewardedVideoChartboost;
        AdBuddizRewardedVideoManager.didComplete += didCompleteAdbuddizVideo;
    }

    void OnDisable()
    {
        // Remove event handlers
        Chartboost.didFailToCacheInterstitialEvent -= didFailToLoadInterstitialChartboost;
        AdMob.interstitialFailedToReceiveAdEvent -= interstitialFailedToReceiveAdMob;
        Chartboost.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoChartboost;
        Chartboost.didFinishRewardedVideoEvent -= didFinishRewardedVideoChartboost;
        Chartboost.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoChartboost;
        AdBuddizRewardedVideoManager.didComplete -= didCompleteAdbuddizVideo;
    }

    /// <summary>
    /// When Chartboost cannot cache, the AdMob interstitial is shown at once if loaded; otherwise
    /// nothing appears.
    /// </summary>
    void didFailToLoadInterstitialChartboost(string location, string error)
    {
        // Try Admob
        log("Chartboost falhou: " + error);
        if (AdMob.isInterstitalReady())
            AdMob.displayInterstital();
    }

    /// <summary>
    /// This fallback always uses the game_over location, whatever location was first requested.
    /// </summary>
    void interstitialFailedToReceiveAdMob(string error)
    {
        // Try Chartboost
        log("interstitialFailedToReceiveAdEvent: " + error);
        if (Chartboost.hasCachedInterstitial("game_over"))
            Chartboost.showInterstitial("game_over");
    }

    void didCompleteAdbuddizVideo()
    {
        AdBuddizBinding.LogNative("DidComplete");
        AdBuddizBinding.ToastNative("DidComplete");
        // The AdBuddiz path of ShowVideo pays out here, using the reward stored beforehand.
        Reward();
    }

    void didFailToLoadRewardedVideoChartboost(string location, string error)
    {
        // A rewarded video that cannot load ends the run, the same outcome as a skipped Unity Ads
        // video.
        Game.manager.GameOver();
    }

    void didFinishRewardedVideoChartboost(string location, string reason)
    {
        print("Falhou em " + location + " porque " + reason);
    }

    void didCompleteRewardedVideoChartboost(int reward)
    {
        // The amount passed in by Chartboost is ignored; the static reward string decides the
        // payout.
        Reward();
    }

    public static void Reward()
    {
        // Resumes the recording that ShowVideo paused.
        if (Everyplay.IsPaused())
            Everyplay.ResumeRecording();
        // Money adds 30 to both the shown Bank balance and the saved bank value, e.g. 100 becomes
        // 130 in both. getup revives through Player.GetUp.
        if (reward == "money")
        {
            Bank.manager.ChangeBalance(30);
            Roulette.manager.RefreshStatus();
            PlayerPrefs.SetInt("bank", PlayerPrefs.GetInt("bank") + 30);
        }
        else if (reward == "getup")
        {
            Player.controller.GetUp();
        }
    }

    public static void ShowInterstitial(string location)
    {
        // Nothing is shown once remove_ads is stored as 1. Otherwise the first ready network in
        // the order Chartboost (for this location), AdMob, AdBuddiz is used, and if none is ready
        // nothing happens.
        if (P31Prefs.getInt("remove_ads") != 1)
            if (Chartboost.hasCachedInterstitial(location))
            {
                Chartboost.showInterstitial(location);
            }
            else if (AdMob.isInterstitalReady())
            {
                AdMob.displayInterstital();
            }
            else if (AdBuddizBinding.IsReadyToShowAd())
            {
                AdBuddizBinding.ShowAd();
            }
    }

    public static void ShowVideo(string location, string videoReward)
    {
        // Must be set before showing, because the completion callbacks read it later.
        reward = videoReward;
        if (Everyplay.IsRecording())
            Everyplay.PauseRecording();
        // Unity Ads uses the default placement (null). Only a Finished result pays out; Skipped or
        // Failed end the run. If neither network is ready, nothing plays and the recording stays
        // paused.
        if (UnityEngine.Advertisements.Advertisement.isReady(null))
        {
            UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
            options.resultCallback = result =>
            {
                if (result == UnityEngine.Advertisements.ShowResult.Finished)
                {
                    Reward();
                }
                else
                {
                    Game.manager.GameOver();
                }
            };
            UnityEngine.Advertisements.Advertisement.Show(null, options);
        }
        else if (AdBuddizBinding.RewardedVideo.IsReadyToShow())
        {
            // No callback is set on this path; the payout comes from the didComplete event
            // subscribed in OnEnable.
            AdBuddizBinding.RewardedVideo.Show();
        }
    }
    public static bool isVideoAvailable()
    {
        // Checks only Unity Ads readiness with the default placement.
        if (UnityEngine.Advertisements.Advertisement.isReady(null))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Asks all three networks for a new interstitial so ShowInterstitial has one to pick;
    /// Chartboost caches for the given location.
    /// </summary>
    public static void Cache(string location)
    {
        Chartboost.cacheInterstitial(location);
        AdBuddizBinding.CacheAds();
        AdMob.requestInterstital("YOUR_ADMOB_ANDROID_INTERSTITIAL_UNIT_ID", "YOUR_ADMOB_IOS_INTERSTITIAL_UNIT_ID");
    }
    public static void Initialize()
    {
        AdMob.setTestDevices(new string[]{
			"YOUR_TEST_DEVICE_ID"
		});
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        // AdBuddiz receives only the Android key before the rewarded video fetch.
        AdBuddizBinding.SetAndroidPublisherKey(AdbuddizAndroidID);
        AdBuddizBinding.RewardedVideo.Fetch();
        Chartboost.init(
		    chartboostAndroidAppID,
            chartboostAndroidSign,
		    chartboostIOSAppID,
            chartboostIOSSign,
		    true);
    }

    void log(string log)
    { 
        Debug.Log(log);
    }
}
