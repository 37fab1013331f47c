/*
 * Reloads the gameplay scene on Escape unless options is showing.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
	
	public GameObject options;
	
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !options.activeSelf)
		{
			Application.LoadLevel("gameplay");
		}
	}
}
