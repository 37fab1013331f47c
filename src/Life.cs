/*
 * Keeps the static life count, loads it from the "life" preference and shows it in the attached
 * Text. Each change goes through ChangeLife, which updates the text and fires the parent
 * Animator's "changeBalance" trigger. Game.SaveStats writes the value back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Prime31;

public class Life : MonoBehaviour {
	
	public static Life manager;
	
	public static int balance;
	
	Text lifeDisplay;

	Animator animator;
	
	
	// Use this for initialization
	void Awake () {
		manager = GetComponent<Life>();
		
		lifeDisplay = GetComponent<Text>();
		
		balance = P31Prefs.getInt("life");
		
		// Before the first race, or when more than 3 lives are stored, the count restarts at 1.
		if(P31Prefs.getInt("races") == 0 || balance > 3){
			balance = 1;
		}
		
		
		animator = transform.parent.GetComponent<Animator>();
	}
	
	void Start(){
		// This runs in Start, after Awake has found the text and animator, to draw the loaded
		// value without changing it.
		ChangeLife(0);
	}
	
	public void ChangeLife(int quantity) {
	
		balance += quantity;

		lifeDisplay.text = balance.ToString();
		
		animator.SetTrigger("changeBalance");
	}

}
