/*
 * On start, shows the rating panel once bootCount is above 1 until "rate" is 1. After at least one
 * race it also shows a landscape-mode alert a single time, remembered with "orientationAlert".
 */
using UnityEngine;

public class FirstAlerts : MonoBehaviour {

	public GameObject panelRate;
	private string orientationTitle = "Play on landscape mode!";
	private string orientationText = "Rotate your device to play on Landscape mode";
	private string[] button = new string[] {"Ok!"};

	void Start () {
		if (PlayerPrefs.GetInt("bootCount") > 1 && PlayerPrefs.GetInt("rate") != 1) {
			panelRate.SetActive(true);
		}

		if (PlayerPrefs.GetInt("races") > 0 && PlayerPrefs.GetInt("orientationAlert") == 0) {
			Prime31.EtceteraAndroid.showAlert(LanguageDictionary.stringList[orientationTitle], LanguageDictionary.stringList[orientationText],
			                                  button[0]);
			PlayerPrefs.SetInt("orientationAlert", 1);
		}
	}
}
