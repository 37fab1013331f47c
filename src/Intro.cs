using UnityEngine;

public class Intro : MonoBehaviour 
{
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
