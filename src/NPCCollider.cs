/*
 * Turns trigger contacts on the parent NPC's child into NPC calls, chosen by the other object's
 * layer: jumps, deaths, or a timed reaction.
 */
using UnityEngine;

public class NPCCollider : MonoBehaviour 
{
	private NPC npc;
	
	private bool canJump = true;
	
	private void OnEnable()
	{
		npc = transform.parent.GetComponent<NPC>();	
	}
	
	private void OnColliderEnter(Collision other)
	{
		int other_layer = other.gameObject.layer;
		if (other_layer == 8)
		{
			npc.Death(0);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		int other_layer = other.gameObject.layer;
		
		if (other_layer == 8)
		{
			npc.Death(0);
		}
		
		if (other_layer == 10 && !Special.activated)
		{
			other.gameObject.SetActive(false);
		}

		if (other_layer == 12)
		{
			npc.Jump();
		}
		
		if (other_layer == 13)
		{
			npc.Death(1);	
		}
		
		if (other_layer == 14)
		{
			npc.Death(0);
		}
		
		if (other_layer == 16)
		{
			RandomReaction(0, true);
		}
		
		if (other_layer == 17)
		{
			npc.Jump();
		}
		
	}

	/// <summary>
	/// The first contact jumps and, in a started non-tutorial game, dodges 2 times in 3
	/// (Random.Range(0, 3) &gt; 0); another contact within 0.9 s kills instead.
	/// </summary>
	private void RandomReaction(int deathStyle, bool water = false)
	{
		int random = Random.Range(0, 3);
		if (canJump)
		{
			npc.Jump();
			if (random > 0 && Game.manager.started && Level.manager.tutorial == 0)
			{
				npc.Dodge();
			}
			
		}
		else
		{
			npc.Death(deathStyle, water);
			
		}
		
		
		canJump = false;
		Invoke("CanJump", 0.9f);
	}
	
	private void CanJump()
	{
		canJump = true;	
	}
	
}
