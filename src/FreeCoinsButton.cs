/*
 * Decides on each enable whether to offer a rewarded video for free coins, and plays it when
 * tapped. The static counters persist across scene loads, so the offer appears at most every other
 * time a qualifying run reaches this check. The button stays hidden when a roulette spin is
 * affordable, before a player's second race, on runs of 10 seconds or less, or when no video is
 * ready.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class FreeCoinsButton : MonoBehaviour {

	public GameObject freecoinsButton;
	public Text freeCoinsText;
	public Image freeCoinsImage;
	
	bool canWatch = false;
	/// <summary>
	/// Static counters that gate the offer. Trace: count 0 equals target 0, so it shows and target
	/// becomes 2. The count rises to 1, then 2 on the next pass, which is hidden. On the third pass
	/// 2 equals 2, so it shows again.
	/// </summary>
	static int freeCoinsCount = 0;
	static int targetCount;
	static bool canShow;
	
	float remainingTimeForNotification;
	
	Vector3 freeCoinsPos;
		
	void OnEnable(){
		
		if (freeCoinsCount == targetCount) {
			targetCount = freeCoinsCount + 2;
			canShow = true;
		}else{
			canShow = false;
		}
		
		freeCoinsPos = freeCoinsText.transform.localPosition;
		
		if (Roulette.CanRoll() || P31Prefs.getInt("races") <= 1 ){
			gameObject.SetActive(false);
		}else{
			
			remainingTimeForNotification = Gift.lastNotification + Gift.nextNotification - Time.realtimeSinceStartup;
			
			
			if (	remainingTimeForNotification < 0 ){
				remainingTimeForNotification = 0;
			}
		
			if (Timer.secondsCount > 9) {
				freeCoinsCount++;
				if (canShow && AdHandler.isVideoAvailable()) {
                    freeCoinsText.text = LanguageDictionary.stringList[" FREE COINS!"];
					// Moves and resizes the label so the longer offer text fits beside the icon.
					freeCoinsText.transform.localPosition = new Vector3(-37.8f, freeCoinsPos.y, 0);
					freeCoinsText.rectTransform.sizeDelta = new Vector2(130, 62);
					gameObject.SetActive(true);
					canWatch = true;
				}else {
                    gameObject.SetActive(false);
                }
            }else {
				gameObject.SetActive(false);
			}
		} 
	}
	
	public void Watch(){
		
		if (canWatch) {
            AdHandler.ShowVideo("game_over", "money");
			
			// Game.Ads and CheckAchievements act only when startCount exceeds 1, so this counts
			// the player as past their first start.
			Game.startCount = 2;
			
			gameObject.SetActive(false);
            if (GoogleAnalytics.manager != null) {
                GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
                .SetEventCategory("Rewarded Videos")
                .SetEventAction("Free Coins"));
            }
        }
		
	}
	
}
