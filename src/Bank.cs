using UnityEngine;
using UnityEngine.UI;

public class Bank : MonoBehaviour {

	public static Bank manager;
	public static int balance;
	public int newCoins;
	Text bankDisplay;
	Animator animator;
	int playSound;

	void Awake () {

		//Initialize component in this script
		manager = GetComponent<Bank>();

		//Initialize component in a variable
		bankDisplay = GetComponent<Text>();

		//Register PlayerPref in balance
		balance = PlayerPrefs.GetInt("bank");

		// A stored balance over 25000 is replaced with 500.
		if (balance > 25000)
		{
			balance = 500;
		}

		//Initialize component in a variable
		animator = transform.parent.GetComponent<Animator>();

		//Reset counter for sound
		playSound = 0;
	}


	void Start()
	{

		//Update Bank
		ChangeBalance(0);
	}

	/*
	 * Changes the balance after receiving a coin.
	 */
	public void ChangeBalance(int quantity)
	{

		//Adds coins earned to balance
		balance += quantity;

		//Display balance
		bankDisplay.text = balance.ToString();

		//Animation
		animator.SetTrigger("changeBalance");

		//Counter of coins earned
		newCoins += quantity;

		//To avoid the coin sound to play on game start
		if (playSound == 1)
		{
			Audio.manager.PlayMoedas();
		}
		else
		{
			playSound = 1;
		}
	}

	/// <summary>
	/// Reloads the saved balance, for example after coins were saved elsewhere, and redraws it.
	/// </summary>
	public void Refresh()
	{
		balance = PlayerPrefs.GetInt("bank");
		ChangeBalance(0);
	}
}
