/*
 * Quits on Escape only before the game starts and while everyplay is hidden.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public GameObject everyplay;
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !Game.manager.started && !everyplay.activeSelf)
		{
			Application.Quit();
			print("Quit");
		}
	}
}
