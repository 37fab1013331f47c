/*
 * Hops the object back and forth between local x of -3 and 3: enabling starts a coroutine that
 * each second turns it at either bound and launches it sideways and upward at equal speed.
 */
using UnityEngine;
using System.Collections;

public class Animal : MonoBehaviour 
{
	private float jumpSpeed = 4.1f;
	private int direction = 1;
	public bool canJump = true;
	
	private void OnEnable()
	{
		GetComponent<Animator>().enabled = true;
		
		canJump = true;
		// Between the bounds the previous direction is kept.
		if (transform.localPosition.x >= 3)
		{
			direction = -1;
		}
		else if (transform.localPosition.x <= -3)
		{
			direction =1;
		}
		StartCoroutine(Jump(direction));
	}
	
	IEnumerator Jump(int startDirection)
	{

		while (canJump)
		{
			if (transform.localPosition.x >= 3)
			{
				transform.localRotation = Quaternion.Euler(0, 270, 0);
				startDirection = -1;
			}
			else if (transform.localPosition.x <= -3)
			{
				transform.localRotation = Quaternion.Euler(0, 90, 0);
				startDirection = 1;
			}
			
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			// z is read after zeroing, so it is 0; direction -1 gives (-4.1, 4.1, 0).
			GetComponent<Rigidbody>().velocity = new Vector3(jumpSpeed * startDirection, jumpSpeed, GetComponent<Rigidbody>().velocity.z);
			
			yield return new WaitForSeconds(1);
		}
		
	}
	
	private void OnDisable()
	{
		GetComponent<Rigidbody>().velocity = Vector3.zero;	
	}
}
