/*
 * Runs a non-player character forward at a fixed speed while easing sideways toward a target lane.
 * Each enable gives it a random character model that no other instance holds and that differs from
 * the player's choice. Jump, Dodge and Death are called from NPCCollider.
 */
using UnityEngine;
using System.Collections.Generic;

public class NPC : MonoBehaviour 
{
	/// <summary>
	/// Character indexes already in use, shared by every instance.
	/// </summary>
	public static List<int> npcList = new List<int>();
	
	private Animator animator;
	private float runSpeed = 7.5f;
	private float lane = 0;
	private float changeSpeed = 5;
	private float jumpSpeed = 8;
	private int charNumber = 0;
	private int jumpCount = 0;
	
	private Transform[] character = new Transform[31];
	private RuntimeAnimatorController[] animatorController = new RuntimeAnimatorController[31];
	
	private void Awake()
	{
		character = Player.controller.character;
		animatorController = Player.controller.animatorController;
	}
	
	void OnEnable()
	{
		GetComponent<CapsuleCollider>().height = 3;
		GetComponent<CapsuleCollider>().center = new Vector3(0, 1.4f, 0);
		
		GetComponent<Rigidbody>().GetComponent<Collider>().enabled = true;
		
		if (transform.childCount > 1)
		{
			Destroy(transform.GetChild(1).gameObject);
		}


		charNumber = Random.Range(0, character.Length);
		
		// Clearing at 30 of 31 leaves at least two indexes free, so one differs from
		// Game.chosenChar and the retry loop can end.
		if (npcList.Count >= character.Length - 1)
		{
			npcList.Clear();
		}
		while (npcList.Contains(charNumber) || charNumber == Game.chosenChar)
		{
			charNumber = Random.Range(0, character.Length);
		}
		if (!npcList.Contains(charNumber))
		{
			npcList.Add(charNumber);
		}
		
		Transform go = Instantiate(character[charNumber]);
		go.parent = transform;
		go.localPosition = new Vector3(0, -0.35f, 0);
		go.localScale = new Vector3(13.5f, 13.5f, 13.5f);
		
		animator = go.GetComponent<Animator>();
		animator.runtimeAnimatorController  = animatorController[charNumber];
	}
	
	
	

	// Use this for initialization
	void Start () 
	{
		lane = transform.position.x;
	}
	

	void Update () 
	{
		// Only z is overwritten each frame, so gravity and jump velocity still act.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, runSpeed);
		
		// At 60 fps, 5/60 ≈ 0.083 of the remaining gap to lane closes each frame.
		transform.position = Vector3.Lerp(transform.position, new Vector3(lane, transform.position.y, transform.position.z), changeSpeed * Time.deltaTime);
		
	}
	
	public void Dodge()
	{
		lane = 0;
	}

	public void Jump()
	{
		// Index 19 alternates "jump" and "altJump" on successive jumps.
		if (charNumber != 19)
		{
			animator.SetTrigger("jump");
		}
		else
		{
			if (jumpCount == 0)
			{
				animator.SetTrigger("jump");
				jumpCount = 1;
			}
			else if (jumpCount == 1)
			{
				animator.SetTrigger("altJump");
				jumpCount = 0;
			}	
		}
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, jumpSpeed, GetComponent<Rigidbody>().velocity.z);
	}
	
	public void Death(int deathStyle, bool water = false)
	{
		if (deathStyle == 0)
		{
			animator.SetTrigger("fall");	
		}
		else
		{
			animator.SetTrigger("fallBack");	
		}
		
		// In water the body stays free and its collider stays on.
		if (!water)
		{
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
			GetComponent<Collider>().enabled = false;
		}
		
		GetComponent<CapsuleCollider>().height = 0;
		GetComponent<CapsuleCollider>().center = new Vector3(0, 0, 0);
		
		GetComponent<NPC>().enabled = false;
		
		if (water)
		{
			float distance = Mathf.Abs(Player.controller.transform.position.z - transform.position.z);
			// The sound plays only within 60 units of the player along z.
			if (distance < 60)
			{
				GetComponent<AudioSource>().Play();
			}
			WaterSplash();
		}
	}
	
	
	private void WaterSplash()
	{
		Transform water = Game.manager.waterSplash[1];
		water.position = new Vector3(transform.position.x, 0, transform.position.z + 1f);
		water.GetComponent<ParticleSystem>().Play();
	}
	
	private void CheckDeath()
	{
		gameObject.SetActive(false);
	}
}
