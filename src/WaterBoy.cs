using UnityEngine;

/// <summary>
/// The roadside helper holding water. Like a rival runner, it jumps over obstacles and falls when
/// hit, but it stands still.
/// </summary>
public class WaterBoy : MonoBehaviour
{
    private Animator animator;
    private float jumpSpeed = 8;

    void Awake()
    {
        // The model is the first child and carries the animator.
        animator = transform.GetChild(0).GetComponent<Animator>();
    }

    void OnEnable()
    {
        // A reused helper stands up again.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        GetComponent<Collider>().enabled = true;
    }

    public void Jump()
    {
        animator.SetTrigger("jump");
        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, jumpSpeed, GetComponent<Rigidbody>().velocity.z);
    }

    /// <summary>
    /// deathStyle 0 plays fall and any other value plays fallBack; the helper then stays where it
    /// fell.
    /// </summary>
    public void Death(int deathStyle)
    {
        if (deathStyle == 0)
        {
            animator.SetTrigger("fall");
        }
        else
        {
            animator.SetTrigger("fallBack");
        }
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        GetComponent<Collider>().enabled = false;
    }
}
