/*
 * Relays a WaterBoy child collider's triggers to the WaterBoy on its parent: layer 8 makes it die,
 * layer 10 objects are hidden, and layers 12 and 13 make it jump. The parent is fetched in
 * OnEnable.
 */
using UnityEngine;

public class WaterBoyCollider : MonoBehaviour
{
    private WaterBoy npc;

    void OnEnable()
    {
        npc = transform.parent.GetComponent<WaterBoy>();
    }

    void OnColliderEnter(Collision other)
    {
        int layer = other.gameObject.layer;
        if (layer == 8)
        {
            npc.Death(0);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        int layer = other.gameObject.layer;
        if (layer == 8)
        {
            RandomReaction();
        }
        if (layer == 10)
        {
            other.gameObject.SetActive(false);
        }
        if (layer == 12)
        {
            npc.Jump();
        }
        if (layer == 13)
        {
            npc.Jump();
        }
    }

    void RandomReaction(int death = 0)
    {
        npc.Death(death);
    }
}
