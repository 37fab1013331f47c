/*
 * Publishes itself through a static field and cycles the cameras array, leaving only the current
 * camera and its object active.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour 
{
	public static CameraManager manager;
	public Camera[] cameras = new Camera[6];
	private int activeCamera = 0;
	// Use this for initialization
	void Awake () 
	{
		manager = GetComponent<CameraManager>();
	}
	
	public void ChangeCamera()
	{
		activeCamera += 1;
		// Wraps after the last entry; with six cameras, index 5 goes back to 0.
		if (activeCamera >= cameras.Length)
		{
			activeCamera = 0;
		}
		
		cameras[activeCamera].gameObject.SetActive(true);
		cameras[activeCamera].enabled = true;
		
		for (int i=0; i<cameras.Length; i += 1)
		{
			if (i != activeCamera)
			{
				cameras[i].enabled = false;
				cameras[i].gameObject.SetActive(false);
			}
		}
	}
}
