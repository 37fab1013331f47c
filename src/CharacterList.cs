/*
 * Builds the horizontal character carousel. Start takes the transform's children as the character
 * list, lays them out 100 units apart, sizes the RectTransform to match and shows how many
 * characters are unlocked. Awake shows a purchase-tip alert only once, remembered with the
 * "iapAlert" pref.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class CharacterList : MonoBehaviour {

	public List<Transform> characters = new List<Transform>();
	public Material[] materials = new Material[32];
	public Shader unlitGreyscale, mobileVertexLit, curvedWorld;
	private float chosenCharX;
	private string chosenCharName;
	public UnityEngine.UI.Text charCounter;
	private int unlockedChars;

	private int charPosition;

	private string alertTitle = "PURCHASE TIP";
	private string alertText = "Purchase any character to remove all the advertising";
	private string[] alertButton = new string[]{"Ok!"};

	void Awake() {
		if (PlayerPrefs.GetInt("iapAlert") == 0) {
			// The English strings are keys into LanguageDictionary.stringList, which returns the
			// localized text shown in the alert.
			EtceteraAndroid.showAlert(LanguageDictionary.stringList[alertTitle], LanguageDictionary.stringList[alertText], alertButton[0]);
			PlayerPrefs.SetInt("iapAlert", 1);
		}
	}

	void OnDisable() {
	}

	void Start() {
		for (int i = 0; i < transform.childCount; i++) {
			// Assigns by index, so the serialized list must already hold at least childCount
			// entries; setting a List element past Count throws.
			characters[i] = transform.GetChild(i);
		}

		charPosition = 50;

		RectTransform rectTransform = GetComponent<RectTransform>();

		rectTransform.pivot = new Vector2(0f, 0.5f);

		gameObject.transform.localPosition = new Vector3(-2160f, -48f, 0f);

		// The width leaves out five slots. With 30 children the content is 2500 wide, while the
		// characters sit at x = 50, 150, … 2950.
		rectTransform.sizeDelta = new Vector2((characters.Count-5) * 100, 1035f);

		for (int i = 0; i < characters.Count; i++) {
			characters[i].transform.localPosition = new Vector3(charPosition, 0f, 0f);
			characters[i].transform.localRotation = Quaternion.Euler(0f, 150f, 0f);
			characters[i].transform.localScale = new Vector3(430f, 430f, 430f);
			charPosition+=100;
		}

		for (int i = 0; i < characters.Count; i++) {
			if (P31Prefs.getInt("charLock" + i) == 1) {
				unlockedChars++;
			}
		}

		// Unlocked characters are counted from the "charLock"+index keys through P31Prefs; the
		// total likewise drops five entries of Game.charNames.
		charCounter.text = unlockedChars + "/" + (Game.charNames.Length-5);
	}
}
