using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the Animator's Speed, Direction, Run and idle parameters from mouse, keyboard or a second
/// player's axes, and toggles a free-fly mode that moves the transform directly.
/// </summary>
[RequireComponent(typeof(Animator))]
public class StandardLocomotionControlScriptCQ5 : MonoBehaviour
{
	// a reference to the animator component controlling the character's states and animations
	[NonSerialized]
	private Animator anim;

	// a reference to the AnimatorStateInfo, used to retrieve information about the current state, for later use in the Update method
	private AnimatorStateInfo currentBaseState;
	public int numberOfPlayers;

	//added keyboard control of walking bodies. 'wads' accelerate the body like mouse drag
	//mouseHeldFrames has to exceed 15 until drag affects movement (kind of mouse delay)
	private int mouseHeldFrames;
	/// <summary>
	/// Mouse-drag contributions, added on top of the keyboard axes; hM stays within -1..1, and both
	/// are zeroed when no drag button is held.
	/// </summary>
	private float vM;
	private float hM;

	private bool flymode = false;

	private float ss;
	private float screenBottom;
	private float ssOld;
	public GUISkin customSkin;
	private Vector3 scale;
	private Vector3 translation = Vector3.zero;
	public float armStretchDelayFactor = 5.0f; // when no moving command is given, the stretch animation is delayed
	public float I_Counter = 1f;
	public int I_Switcher = 1;
	public float animSpeed = 1f;
	public float lookSmoother = 3f;      // a smoothing setting for camera motion

	private static int idleState = Animator.StringToHash("Idle.idle");

	private Scene scene;



	// Use this for initialization
	void Start()
	{
		// Read once at start, so a later change to Vault2.numberOfPlayers is not picked up.
		numberOfPlayers = Vault2.numberOfPlayers;
		// initialising reference variables
		anim = GetComponent<Animator>();
		// GUI scale keeps a 980x640 layout inside the screen by taking the smaller ratio, e.g.
		// 1920x1080 gives min(1.6875, 1.959) = 1.6875.
		ss = Screen.height / 640f;
		if (Screen.width / 980f < ss) ss = Screen.width / 980f;
		scale = new Vector3(ss, ss, 1);
		scene = SceneManager.GetActiveScene();
	}

	void Awake()
	{
		// When width limits the scale, screenBottom is stretched by the height/width ratio
		// difference so the buttons stay at the bottom edge of the taller scaled area.
		screenBottom = 600;
		ss = Screen.height / 640f;
		if (Screen.width / 980f < ss)
		{
			ssOld = ss;
			ss = Screen.width / 980f;
			screenBottom = screenBottom * ssOld / ss;
		}

	}


	// Update is called once per frame
	void Update()
	{
		// mouseHeldFrames counts frames while a drag button is held; steering only starts after 16
		// frames, which acts as a mouse delay.
		if (Input.GetKey(KeyCode.Mouse0) || Input.GetKey(KeyCode.Mouse2))
		{
			mouseHeldFrames++;
			if (mouseHeldFrames > 15)
			{
				// A strong sideways drag past 0.9 steps hM by 0.1 per frame, so reaching full turn
				// takes about ten frames.
				if (Input.GetAxis("HorizontalM") > .9)
				{
					hM += 0.1f;
				}
				if (hM > 1)
				{
					hM = 1;
				}
				if (Input.GetAxis("HorizontalM") < -.9)
				{
					hM -= 0.1f;
				}
				if (hM < -1)
				{
					hM = -1;
				}
				// With no horizontal motion, hM decays by a factor of 1.1 per frame instead of
				// snapping to zero, e.g. 1 becomes about 0.91, then 0.83.
				if (Input.GetAxis("HorizontalM") == 0)
				{
					hM = hM / 1.1f;

				}

				vM = Input.GetAxis("VerticalM");
				Cursor.visible = false;
			}
		}
		else
		{
			mouseHeldFrames = 0;
			hM = 0;
			vM = 0;
			Cursor.visible = true;
		}


		float h = Input.GetAxis("Horizontal") + hM;				// setup h variable as our horizontal input axis
		float v = Input.GetAxis("Vertical") + vM;               // setup v variables as our vertical input axis

		// In two-player mode, the second set of axes replaces the mouse and keyboard input
		// entirely.
		if (numberOfPlayers == 2)
		{
			h = Input.GetAxis("Horizontal1");			// setup h variable as our horizontal input axis
			v = Input.GetAxis("Vertical1");
		}
		anim.SetFloat("Speed", v);								// set our animator's float parameter 'Speed' equal to the vertical input axis				
		anim.SetFloat("Direction", h);							// set our animator's float parameter 'Direction' equal to the horizontal input axis
		anim.SetFloat("IdleCounter", I_Counter);
		anim.speed = animSpeed;									// set the speed of our animator to the public variable 'animSpeed'
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0); // set our currentBaseState variable to the current state of the Base Layer (0) of animation

		//if no stretch counter
		I_Counter += Time.deltaTime / armStretchDelayFactor;
		// Leaving the idle state restarts the count, so the alternate idle animation only appears
		// after an uninterrupted idle.
		if (currentBaseState.fullPathHash != idleState)
		{
			I_Counter = 0;
			anim.SetFloat("IdleCounter", I_Counter);
		}

		if (currentBaseState.fullPathHash == idleState)
		{
			// Each time the counter passes 5 while idle, IdleSwitcher flips between 1 and 2,
			// alternating two idle variants.
			if (I_Switcher == 1 & I_Counter > 5)
			{
				I_Counter = 0;
				anim.SetFloat("IdleCounter", I_Counter);
				I_Switcher = 2;
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}
			else if (I_Switcher == 2 & I_Counter > 5)
			{
				I_Counter = 0;
				anim.SetFloat("IdleCounter", I_Counter);
				I_Switcher = 1;
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}

		}

		// Run is ramped by 0.05 per frame toward 1 while a run key is held and back toward 0
		// otherwise, giving about a 20-frame blend.
		if ((Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.KeypadPlus)) && anim.GetFloat("Run") < 1)
		{
			anim.SetFloat("Run", anim.GetFloat("Run") + 0.05f);
		}
		if (Input.GetKey(KeyCode.J) && anim.GetFloat("Run") < 1)
		{
			h++;
		}
		if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && !Input.GetKey(KeyCode.Mouse1) && !Input.GetKey(KeyCode.KeypadPlus) && anim.GetFloat("Run") > 0)
		{
			anim.SetFloat("Run", anim.GetFloat("Run") - 0.05f);
		}
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
		{
			// Shift+F toggles fly mode; the Animator is disabled so root motion does not fight the
			// direct transform moves below.
			if (Input.GetKeyDown(KeyCode.F))
			{
				if (flymode == true)
				{
					flymode = false;
					GetComponent<Animator>().enabled = true;
				}
				else
				{
					flymode = true;
					GetComponent<Animator>().enabled = false;
				}
			}
		}
		

		// The movement keys below only act in fly mode; walking otherwise comes from the
		// Animator's Speed and Direction.
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.Mouse0))
		{

			if (flymode == true)
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
				{
					transform.Translate(Vector3.forward *20f * Time.deltaTime);
				}
				else
				{
					transform.Translate(Vector3.forward * 1f * Time.deltaTime);

				}

			}
		}
		if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.Mouse2))
		{
			if (flymode == true)
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
				{
					transform.Translate(Vector3.forward * -20f * Time.deltaTime);
				}
				else
				{
					transform.Translate(Vector3.forward * -1f * Time.deltaTime);

				}
			}
		}
		if (Input.GetKey(KeyCode.E) && flymode == true)
		{
			if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
			{
				transform.Translate(Vector3.up * 20f * Time.deltaTime);
			}
			else
			{
				transform.Translate(Vector3.up * 1f * Time.deltaTime);

			}
		}

		if (Input.GetKey(KeyCode.Q) || Input.GetKey(KeyCode.DownArrow))
		{
			if (flymode == true)
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
				{
					transform.Translate(Vector3.up * -20f * Time.deltaTime);
				}
				else
				{
					transform.Translate(Vector3.up * -1f * Time.deltaTime);

				}
			}
		}
		if (Input.GetKey(KeyCode.A) && flymode == true)
		{
			if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
			{
				transform.Rotate(Vector3.up * -80f * Time.deltaTime);
			}
			else
			{
				transform.Rotate(Vector3.up * -20f * Time.deltaTime);

			}
		}

		if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
		{
			if (flymode == true)
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
				{
					transform.Rotate(Vector3.up * 80f * Time.deltaTime);
				}
				else
				{
					transform.Rotate(Vector3.up * 20f * Time.deltaTime);

				}
			}
		}
	}

	void OnGUI()
	{
		// All GUI rects are in the 980x640 reference layout and scaled by the same factor used in
		// Awake.
		GUI.matrix = Matrix4x4.TRS(translation, Quaternion.identity, scale);
		GUI.skin = customSkin;

		// The turn buttons are hidden in the fly-over intro scene.
		if (scene.name != "IntroFlyOver")		
		{
			if (GUI.RepeatButton(new Rect(460, screenBottom, 75, 40), "Left"))
			{
				transform.Rotate(Vector3.up * -40 * Time.deltaTime);
			}
			if (GUI.RepeatButton(new Rect(550, screenBottom, 75, 40), "Right"))
			{
				transform.Rotate(Vector3.up * 40 * Time.deltaTime);
			}
		}
		
		

	}
}
