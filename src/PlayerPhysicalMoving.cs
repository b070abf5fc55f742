/*
 * Moves the player with a CharacterController. Touch or UI input arrives through the Catch methods
 * as one-frame flags, and the keyboard is read directly. Update turns these into a velocity that
 * persists between frames. It adds jumps, the enemy-kill bounce, one-frame pushes from Forced and
 * per-frame gravity, then moves the controller. The lighting mode stops walking and jumping and
 * sends the same inputs to the hand light instead. Gravity comes from the level container, or from
 * Physics.gravity in learning mode.
 */
using UnityEngine;

public class PlayerPhysicalMoving : MonoBehaviour
{
    private PlayerAnimationsManager anims;
    private LevelInfoContainerScript info;

    private StatsScript ss;
    private CharacterController cc;
    private HandLightScript handLightScript;
    private PlayerControl playerControl;
    [HideInInspector]
    public bool learning;

    //inputs
    private bool jumping;
    /// <summary>
    /// left and right are set by CatchLeft/CatchRight and cleared at the end of every Update, so a
    /// caller must repeat them each frame to keep moving.
    /// </summary>
    private bool left, right, light;

    //moving 
    private Vector3 direction = Vector3.zero;
    private float horizontal;

    private bool killedEnemy;
    public float gravityMultiplier = 2f;
    [HideInInspector]
    public bool changedGravityMultiplier;

	//speed at which player has to move
	private float defJumpSpeed = 11;
    private float speed = 4;
	private float jumpSpeed = 11;
	private float killedEnemyForce=10;
    /// <summary>
    /// Caps the vertical speed in the frame an enemy-kill bounce is applied.
    /// </summary>
    private float maxAntigravityForce = 10;
    private float speedMultiplier;

    private float jumpHeightMultiplier;

    public AudioClip jump;
    private Vector3 forcedTest = Vector3.zero;
    private bool wasGrounded = true;

    private int groundedLimit;
    private Vector3 localGravity;

    private Direct dir = Direct.None;

    public bool lighting;

    void Awake()
    {
        ss = GetComponent<StatsScript>();
        cc = GetComponent<CharacterController>();
        anims = GetComponent<PlayerAnimationsManager>();
        playerControl = GetComponent<PlayerControl>();
        audio.volume = GameOptions.volume;
        if (!learning)
        {
            // In learning mode there is no level container, so info stays null and Start falls
            // back to Physics.gravity.
            info = GameObject.Find("_LevelInfoContainer SP").GetComponent<LevelInfoContainerScript>();
        }
        handLightScript = transform.FindChild("HandLight").GetComponent<HandLightScript>();

        string currentPlayer = PlayerPrefs.GetString("CurrentPlayer");
        // Per-player multipliers come from PlayerPrefs, keyed by the name stored under
        // "CurrentPlayer"; an absent key gives 1.
        speedMultiplier = PlayerPrefs.GetFloat(currentPlayer + "_Speed", 1);
        jumpHeightMultiplier = PlayerPrefs.GetFloat(currentPlayer + "_JumpHeight", 1);

        speed = speed * speedMultiplier;
        // Jump speed starts at the default; SetHeight scales it later.
        jumpSpeed = defJumpSpeed;
        
    }

	void Start ()
    {
        if (!learning)
        {
            localGravity = info.GetGravity();
        }
        else
        {
            localGravity = Physics.gravity;
        }
	}

    public void LightSwitch(bool l)
    {
        lighting = l;
    }

	void Update ()
    {

        if (GameManagerOptions.paused)
        {
            return;
        }

        // Pins the player to a fixed depth so the movement stays on one plane.
        transform.position = new Vector3(transform.position.x, transform.position.y, -0.25f);

        // On the ground, vertical speed restarts at 0, or at jumpSpeed on a jump. In the air it
        // keeps building from the previous frames.
        if (cc.isGrounded)
        {
            playerControl.CanJump(true);
            //get horizontal movement

            if (!lighting)
            {
                //keyboard
                horizontal = left ? -1 : 0;
                // Left wins when both flags are set.
                if (horizontal == 0)
                {
                    horizontal = right ? 1 : 0;
                }

                // In the Windows editor the keyboard axis overrides the touch flags.
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    horizontal = Input.GetAxis("Horizontal");
                }
            }
            else
            {
                horizontal = 0;
            }

            //ignoring gravity
            direction = new Vector3(horizontal * speed, 0, 0);

            direction = transform.TransformDirection(direction);

            //processing jump
            if (!lighting)
            {
                if (Input.GetButton("Jump") || jumping)
                {
                    direction.y += jumpSpeed;
                }
            }
        }
        else
        {
            playerControl.CanJump(false);
        }

        // The bounce is applied once per AddForce call. Example: vertical speed -3 becomes 7 and
        // is kept; speed 5 becomes 15 and is capped to 10.
        if (killedEnemy)
        {
            direction.y += killedEnemyForce;
            killedEnemy = false;

            if (direction.y > maxAntigravityForce)
            {
                direction.y = maxAntigravityForce;
            }
        }
        //get horizontal movement

        if (!lighting)
        {
            //keyboard
            horizontal = left ? -1 : 0;
            if (horizontal == 0)
            {
                horizontal = right ? 1 : 0;
            }

            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                horizontal = Input.GetAxis("Horizontal");
            }
        }
        else
        {
            horizontal = 0;
        }

        // Up and Down change vertical speed by 2 (10/5) for one frame. Left and Right triple the
        // walking speed instead.
        switch (dir)
        {
                case Direct.Down:
                    direction = new Vector3(direction.x, direction.y - killedEnemyForce / 5, 0);
                    break;

                case Direct.Up:
                    direction = new Vector3(direction.x, direction.y + killedEnemyForce / 5, 0);
                    break;

                case Direct.Left:
                    horizontal = -3.0f;
                    break;

                case Direct.Right:
                    horizontal = 3.0f;
                    break;
        }


        // dir is cleared after use, so a push lasts one frame unless Forced is called again.
        // Horizontal speed is rebuilt from scratch each frame while vertical speed carries over.
        dir = Direct.None;
        //ignoring gravity
        direction = new Vector3(horizontal * speed, direction.y, 0);

        direction = transform.TransformDirection(direction);

        //applying gravity
        direction.y -= localGravity.magnitude * Time.deltaTime * gravityMultiplier;

        //move controller
        if (!ss.dead)
        {
            // Gravity subtracts |g| × deltaTime × multiplier each frame; with 9.81, 0.02 s and 2,
            // that is about 0.39. Movement is skipped while the stats script marks the player
            // dead.
            cc.Move(direction * Time.deltaTime);
        }

        left = false;
        right = false;
        forcedTest = Vector3.zero;
        jumping = false;
    }

    public void AddForce()
    {
        killedEnemy = true;
    }

    public void SetHeight(float hei)
    {
        // Always scales the default, not the current value, so repeated calls don't compound: 1.5
        // gives 16.5.
        jumpSpeed = defJumpSpeed * hei;
    }

    public void Forced(Direct direct)
    {
        dir = direct;
    }

    public void CatchJump()
    {
        // In lighting mode the jump input fires the hand light instead of jumping.
        if (!lighting)
        {
            jumping = true;
        }
        else
        {
            handLightScript.CatchFire();
        }
    }

    public void CatchLeft()
    {
        left = true;
        if (!lighting)
        {
            anims.TurnLeft();
        }
        else
        {
            handLightScript.CatchLeft();
        }
    }

    public void CatchRight()
    {
        right = true;
        if (!lighting)
        {
            anims.TurnRight();
        }
        else
        {
            handLightScript.CatchRight();
        }
    }

    public void CatchLight()
    {
        light = true;
        // Toggles the hand light's own flag; the lighting field here changes only through
        // LightSwitch.
        handLightScript.lighting = !handLightScript.lighting;
    }

    public void CatchNothing()
    {
        if (!lighting)
        {
            anims.CatchNothing();
        }
    }

    public void CatchJumpStop()
    {
        jumping = false;
    }
}
