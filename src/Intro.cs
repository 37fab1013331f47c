using UnityEngine;

public class Intro : MonoBehaviour 
{
	void Start()
	{
		// Each start of the game is counted once; FirstAlerts reads it.
		PlayerPrefs.SetInt("bootCount", PlayerPrefs.GetInt("bootCount") + 1);
	}

	void Update()
	{
		// Back quits; Unity ignores Application.Quit in the editor.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
			print("Quit");
		}
	}
}
