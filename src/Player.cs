/*
 * Controls the runner. Awake spawns the saved character model as a child and gives it its animator
 * controller. Update holds forward speed at runSpeed and reads keyboard, gamepad and touch input.
 * Sideways movement uses three lanes at x = -2, 0 and 2: MoveLeft and MoveRight change the target
 * lane, and Update eases the position toward it. GetUp revives the player after death by
 * re-enabling the timer, the level and this component. It then runs StartAutoPilot, which sets god
 * so PlayerCollider ignores hazards.
 */
using UnityEngine;
using Prime31;

public class Player : MonoBehaviour
{
    public static Player controller;
    /// <summary>
    /// Indexed by the saved character number, so there must be an entry for every number; the same
    /// index picks from animatorController.
    /// </summary>
    [Tooltip("Modelos 3D de todos os corredores")] public Transform[] character = new Transform[31];
    [Tooltip("Mantenha a variável Animator vazia")] public Animator animator;
    [Tooltip("Coloque o Controller de animação que será usado em todos os personagens")] public RuntimeAnimatorController[] animatorController = new RuntimeAnimatorController[31];
    public float runSpeed = 12;
    private float changeSpeed = 5;
    private float jumpSpeed = 7.75f;
    public AudioClip[] jumpAudio = new AudioClip[1];
    public Transform dust;
    public Transform waterSplash;
    private float sensitivity = 5;
    private int controlScheme;
    private int lane;
    private bool canMove = true;
    public int jumps;
    public bool isDead;
    public Transform currentCharacter;
    private int levelTheme;
    private int jumpCount;
    public bool god;

    private void Awake()
    {
        // Reads chosenChar from PlayerPrefs, while Start and Jump compare Game.chosenChar.
        int chosenCharacter = PlayerPrefs.GetInt("chosenChar");
        controller = GetComponent<Player>();
        currentCharacter = Instantiate(character[chosenCharacter]);
        currentCharacter.parent = transform;
        // 13.5 and -0.35 are the normal size and offset; Giant enlarges the model and restores
        // these same values.
        currentCharacter.localScale = new Vector3(13.5f, 13.5f, 13.5f);
        currentCharacter.localPosition = new Vector3(0, -0.35f, 0);
        animator = currentCharacter.GetComponent<Animator>();
        animator.runtimeAnimatorController = animatorController[chosenCharacter];
    }

    void Start()
    {
        //Set audio to jump
        if (Game.chosenChar == 15)
        {
            GetComponent<AudioSource>().clip = jumpAudio[0];
        }
        //Get level theme
        levelTheme = Level.manager.levelTheme;
        //Subtract run speed if tutorial
        if (Level.manager.tutorial == 1)
        {
            // Goes through the static controller that Awake set to this instance, e.g. a speed of
            // 12 becomes 10 in the tutorial.
            controller.runSpeed -= 2;
        }
    }

    void Update()
    {
        // Only z is overwritten each frame, so gravity and jump velocity on y are kept.
        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, runSpeed);

        //Jump and move keyboard
        if (Input.GetKeyDown(KeyCode.A))
        {
            MoveLeft();
        }
        else if (Input.GetKeyDown(KeyCode.D))
        {
            MoveRight();
        }
        // Gamepad buttons use GetKey, so holding them retries every frame, but Jump acts only near
        // the ground.
        if (Input.GetKey(KeyCode.Joystick1Button0) || Input.GetKey(KeyCode.Joystick1Button3) || Input.GetKeyDown(KeyCode.W))
        {
            Jump();
        }

        if (controlScheme == 0)
        {
            int i = 0;
            while (i < Input.touchCount)
            {
                Touch t = Input.GetTouch(i);
                Vector2 finger = t.deltaPosition;
                Vector2 fingerPos = t.position;

                // Counts as a sideways swipe when horizontal movement exceeds upward movement and
                // the touch is below 80% of screen height (height / 1.25). Movement of 5 pixels or
                // less in x is ignored.
                if (Input.GetTouch(i).phase == TouchPhase.Moved && Mathf.Abs(finger.x) > finger.y && fingerPos.y < Screen.height / 1.25f)
                {
                    //Move with touch screen
                    if (finger.x < -sensitivity)
                    {
                        MoveLeft();
                    }
                    else if (finger.x > sensitivity)
                    {
                        MoveRight();
                    }
                }

                // An upward swipe (y larger than the absolute x) in the same area jumps; this
                // check does not require the Moved phase.
                if (finger.y > Mathf.Abs(finger.x) && fingerPos.y < Screen.height / 1.25f)
                {
                    Jump();
                }
                i++;
            }
        }
        //Move to the lane
        transform.position = Vector3.Lerp(transform.position, new Vector3(lane, transform.position.y, transform.position.z), changeSpeed * Time.deltaTime);
    }

    //Duration of auto pilot
    private System.Collections.IEnumerator Giant(float seconds)
    {
        // Starts auto-pilot by name with the same duration, then enlarges the model and collider
        // and restores them after the countdown. The count drops by whole seconds, so 2.5 waits
        // three seconds.
        StartCoroutine("StartAutoPilot", seconds);
        currentCharacter.localPosition = new Vector3(0, -2, 0);
        currentCharacter.localScale = new Vector3(20, 20, 20);
        GetComponent<CapsuleCollider>().radius = 2.5f;
        while (seconds > 0)
        {
            seconds--;
            yield return new WaitForSeconds(1);
        }
        if (seconds <= 0)
        {
            currentCharacter.localPosition = new Vector3(0, -0.35f, 0);
            currentCharacter.localScale = new Vector3(13.5f, 13.5f, 13.5f);
            GetComponent<CapsuleCollider>().radius = 0.5f;
        }
    }

    void ChangeAnimation(int state)
    {
        animator.SetInteger("animation", state);
    }

    public void MoveLeft()
    {
        if (canMove && Game.manager.started)
        {
            // From lane 2 a left move goes to 0; from -2 no branch matches, so the lane stays.
            if (lane == 0)
            {
                lane = -2;
            }
            else if (lane == 2)
            {
                lane = 0;
            }
            // Blocks input for 0.15 s until CanMove runs, so a swipe that keeps reporting Moved
            // over several frames shifts only one lane.
            canMove = false;
            Invoke("CanMove", 0.15f);
        }
    }

    public void MoveRight()
    {
        if (canMove && Game.manager.started)
        {
            if (lane == 0)
            {
                lane = 2;
            }
            else if (lane == -2)
            {
                lane = 0;
            }

            canMove = false;
            Invoke("CanMove", 0.15f);
        }
    }

    void CanMove()
    {
        canMove = true;
    }

    public void Jump()
    {
        // y below 0.2 serves as the ground check; Dust uses the same threshold.
        if (transform.position.y < 0.2f)
        {
            //Play Jump Audio
            if (Game.chosenChar == 15)
                GetComponent<AudioSource>().clip = jumpAudio[0];
            GetComponent<AudioSource>().Play();
            //Animations
            if (Game.chosenChar != 19)
            {
                animator.SetTrigger("jump");
            }
            else
            {
                // Character 19 alternates between the jump and altJump triggers, with jumpCount
                // tracking which comes next.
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
            //Dust on jump
            if (levelTheme == 1)
            {
                // In theme 1 the dust plays 0.8 s later, and only if the player is back on the
                // ground by then.
                Invoke("Dust", 0.8f);
            }
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, jumpSpeed, GetComponent<Rigidbody>().velocity.z);
            jumps++;
        }
    }

    void Dust()
    {
        if (transform.position.y < 0.2f)
        {
            dust.position = new Vector3(transform.position.x, 0.1f, transform.position.z + 1);
            dust.GetComponent<ParticleSystem>().Play();
        }
    }

    public void GetUp()
    {
        isDead = false;
        GetComponent<Rigidbody>().isKinematic = false;
        Audio.manager.PlaySteps(true);
        Timer.manager.multiplier = 1;
        StartCoroutine(Timer.manager.TimeCounter());
        Timer.manager.enabled = true;
        Level.manager.enabled = true;
        controller.enabled = true;
        Game.manager.pauseButton.SetActive(true);
        // Reviving costs one life when any are left.
        if (Life.balance > 0)
        {
            Life.manager.ChangeLife(-1);
        }
        Audio.manager.PlayTheme(true, 0f);

        if (Energy.size.y < 0.75f)
        {
            Energy.manager.RecoverEnergy(0.75f);
        }

        //Revive
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        // Drops the player back in from y 4.5 at the current x and z, with one second of
        // auto-pilot covering the landing.
        transform.position = new Vector3(controller.transform.position.x, 4.5f, controller.transform.position.z);
        animator.SetTrigger("jump");
        StartCoroutine(StartAutoPilot(1));
    }

    public System.Collections.IEnumerator StartAutoPilot(float seconds = 1)
    {
        // While time remains, god is set and the first child is shown, one second per loop; both
        // are cleared afterwards. The default of 1 lasts one second.
        while (seconds > 0)
        {
            seconds--;
            god = true;
            transform.GetChild(0).gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
        }
        if (seconds <= 0)
        {
            god = false;
            transform.GetChild(0).gameObject.SetActive(false);
        }
    }
}
