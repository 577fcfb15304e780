using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Posture variant: keeps a pose in Vault3.pose (0 prone, 1 crawl, 2 crouch, 3 upright), resizes
/// the capsule to match, forces lower poses under low ceilings, and climbs in ladder zones.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CapsuleCollider))]
[RequireComponent(typeof(Animator))]

public class StandardLocomotionControlScriptCQ5CrawlRigBdy : MonoBehaviour
{

	// a reference to the animator component controlling the character's states and animations
	[NonSerialized]
	private Animator anim;

	// a reference to the AnimatorStateInfo, used to retrieve information about the current state, for later use in the Update method
	private AnimatorStateInfo currentBaseState;
	private GameObject player;

	//added keyboard control of walking bodies. 'wads' accelerate the body like mouse drag
	private Rigidbody m_Rigidbody;                  // a reference to the Rigidbody component, call it m_Rigidbody
	private CapsuleCollider m_Capsule;              // a reference to the CapsuleCollider component, call it m_Capsule
	public int numberOfPlayers;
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

	float m_CapsuleHeightOriginal;                  // the original height of the capsule collider used for the hero
	Vector3 m_CapsuleCenterOriginal;

	private int pose = 3; //rigidbody: 0 prone, 1 crawl, 2 crouch, 3 upright

	/// <summary>
	/// Times in seconds: a drag must last 0.3 s before steering, and hM then changes at most once
	/// every 0.04 s.
	/// </summary>
	float mouseMoveDelay = .300f; // mouse reacts with delay
	float mouseSteerStep = .040f; // mouse reacts in little steps

	/// <summary>
	/// Starts far in the past so the headroom check is active from the first frame.
	/// </summary>
	float crawlKeyDownTime = -60f; //time when space or C is pressed
	float crawlCommandDuration = 3f; //time when crawl command is usable before it gets overwritten
	
	public float crouchHeightFactor = 0.58f;        // how much to lower hero capsule while crouching
	public float crawlHeightFactor = 0.45f;        // how much to lower hero capsule while crawling
	public float proneHeightFactor = 0.1f;        // how much to lower hero capsule while prone
	public float uprightToCrouchTransition = 1.8f;
	public float crouchToCrawlTransition = 1.0f;
	public float crawlToProneTransition = 0.7f;

	const float k_Half = 0.5f;

	private static int idleState = Animator.StringToHash("Idle.idle");

	private float mouseDownTime; //time when joystick down (mouse is too jerky and delaying is not possible with fixed head (would create vertigo)

	private float mouseSteerTime; //time when hM last stepped


	private Scene scene;

	// Use this for initialization
	void Start()
	{
		numberOfPlayers = Vault2.numberOfPlayers;
		// initialising reference variables
		anim = GetComponent<Animator>();
		ss = Screen.height / 640f;
		if (Screen.width / 980f < ss) ss = Screen.width / 980f;
		scale = new Vector3(ss, ss, 1);
		scene = SceneManager.GetActiveScene();

		m_Rigidbody = GetComponent<Rigidbody>();
		m_Capsule = GetComponent<CapsuleCollider>();
		player = GameObject.FindWithTag("Player");

		// The original capsule dimensions are stored so every pose scales from them, not from the
		// current size.
		m_CapsuleHeightOriginal = m_Capsule.height;
		m_CapsuleCenterOriginal = m_Capsule.center;

		// Frozen rotation keeps physics from tipping the capsule; turning is done only through the
		// transform.
		m_Rigidbody.constraints = RigidbodyConstraints.FreezeRotation;


	}

	void Awake()
	{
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
		if (Input.GetKey(KeyCode.Mouse0) || Input.GetKey(KeyCode.Mouse2))
		{
			if (Time.time - mouseDownTime > mouseMoveDelay)//mouse does not accelerate immediately
			{
				if (Time.time - mouseSteerTime > mouseSteerStep)
				{
					if (Input.GetAxis("HorizontalM") > .2)
					{
						hM += 0.2f;
					}
					if (hM > 1)
					{
						hM = 1;
					}
					if (Input.GetAxis("HorizontalM") < -.2)
					{
						hM -= 0.2f;
					}
					if (hM < -1)
					{
						hM = -1;
					}
					if (Input.GetAxis("HorizontalM") == 0)
					{
						hM = hM / 1.1f;
					}
					mouseSteerTime = Time.time;
				}
				vM = Input.GetAxis("VerticalM");
				Cursor.visible = false;
			}
		}
		else
		{
			mouseDownTime = Time.time;
			hM = 0;
			vM = 0;
			Cursor.visible = true;
		}

		// Releasing the button restarts the delay, so the next drag waits again.
		if(Input.GetKeyUp(KeyCode.Mouse0)|| Input.GetKeyUp(KeyCode.Mouse2))
        {
			mouseDownTime = Time.time;
        }

		float h = Input.GetAxis("Horizontal") + hM;				// setup h variable as our horizontal input axis
		float v = Input.GetAxis("Vertical") + vM;               // setup v variables as our vertical input axis

		if (numberOfPlayers == 2)
		{
			h = Input.GetAxis("Horizontal1");			// setup h variable as our horizontal input axis
			v = Input.GetAxis("Vertical1");
		}

		// The pose is shared through Vault3, so C and Space step it down or up by one within 0..3,
		// and other code can see justChangedPose.
		pose = Vault3.pose;

		if (Input.GetKeyDown(KeyCode.C) && pose != 0)
		{
			pose--;
			Vault3.justChangedPose = true;
		}

		if (Input.GetKeyDown(KeyCode.Space) && pose != 3)
		{
			pose++;
			Vault3.justChangedPose = true;
		}

		Vault3.pose = pose;

		if (pose == 3)
		{
			m_Capsule.height = m_CapsuleHeightOriginal;
			m_Capsule.center = m_CapsuleCenterOriginal;
			transform.Rotate(Vector3.up, h * Time.deltaTime * 57.3f);
		} 
		// Capsule height and center are scaled together so the capsule stays on the ground, e.g.
		// factor 0.58 on a 1.8 height gives about 1.04.
		if (pose == 2) // crouched
		{
			m_Capsule.height = m_CapsuleHeightOriginal * crouchHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * crouchHeightFactor;
			// While crouched, the transform only moves when v is below 0.05, that is backward or
			// nearly still.
			if (v < 0.05)
			{
				transform.Translate(Vector3.forward * Time.deltaTime * v);
				transform.Rotate(Vector3.up, h * Time.deltaTime * 57.3f);
			}
		}
		if (pose == 1) // crawled
		{
			m_Capsule.height = m_CapsuleHeightOriginal * crawlHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * crawlHeightFactor;
			transform.Translate(Vector3.forward * Time.deltaTime * v);
			transform.Rotate(Vector3.up, h * Time.deltaTime * 57.3f);
		}
		if (pose == 0) // prone
		{
			m_Capsule.height = m_CapsuleHeightOriginal * proneHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * proneHeightFactor;
			// Prone moves at half speed and turns at half rate; 57.3 turns one unit of input into
			// about one radian per second.
			transform.Translate(Vector3.forward * Time.deltaTime * v * 0.5f);
			transform.Rotate(Vector3.up, h * Time.deltaTime * 28.7f);
		}
		// Holding Space or C refreshes the timestamp, so the automatic headroom check waits 3 s
		// after the last manual pose key.
		if(Input.GetKey(KeyCode.Space)||Input.GetKey(KeyCode.C))
        {
			crawlKeyDownTime = Time.time;
        }

		if (Time.time - crawlKeyDownTime > crawlCommandDuration)
        {
			// The ray starts a quarter radius above the rigidbody position; the checks run in
			// order from upright downward, so one frame can lower the pose by more than one step.
			Ray ray = new Ray(m_Rigidbody.position + Vector3.up * m_Capsule.radius * k_Half * k_Half, Vector3.up);

			if (pose == 3)
			{
				//check if above ok to be crouched
				if (Physics.SphereCast(ray, m_Capsule.radius * k_Half * k_Half * k_Half, uprightToCrouchTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore)) 
				{
					pose = 2;
					Vault3.justChangedPose = true;
				}

			}
			if (pose == 2)
			{
				//check if above ok to be crawled
				if (Physics.SphereCast(ray, m_Capsule.radius * k_Half, crouchToCrawlTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore))
				{
					pose = 1;
					Vault3.justChangedPose = true;
				}
				//check if above ok to be only crouched - stand up
				if (!Physics.SphereCast(ray, m_Capsule.radius * k_Half, uprightToCrouchTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore))
				{
					pose = 3;
					Vault3.justChangedPose = true;
				}
			}
			if (pose == 1)
			{
				//check if above ok to be proned
				if (Physics.SphereCast(ray, m_Capsule.radius * k_Half * k_Half * k_Half, crawlToProneTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore))
				{
					pose = 0;
					Vault3.justChangedPose = true;
				}
				//check if above ok to be only crawled
				if (!Physics.SphereCast(ray, m_Capsule.radius * k_Half, crouchToCrawlTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore))
				{
					pose = 2;
					Vault3.justChangedPose = true;
				}
			}
			if (pose == 0)
			{
				//check if above ok stay prone
				if (!Physics.SphereCast(ray, m_Capsule.radius * k_Half, crawlToProneTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore))
				{
					pose = 1;
					Vault3.justChangedPose = true;
				}
			}
		}
		Vault3.pose = pose;

		// Crouch and crawl halve the animation speed unless a run key is held.
		anim.SetFloat("Speed", v);								// set our animator's float parameter 'Speed' equal to the vertical input axis				
		if (pose == 2 || pose == 1)
		{
			if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && !Input.GetKey(KeyCode.Mouse1) && !Input.GetKey(KeyCode.KeypadPlus))
			{
				anim.SetFloat("Speed", v * .5f);
			}
		}
		anim.SetFloat("Direction", h);							// set our animator's float parameter 'Direction' equal to the horizontal input axis
		
		// Forward input in a ladder zone also lifts the body at Vault3.ladderSpeed.
		if(v > 0.1f)
        {
			if (Vault3.inLadderZone)
			{
				transform.Translate(Vector3.up * Vault3.ladderSpeed * Time.deltaTime);
			}

		}

		anim.SetFloat("IdleCounter", I_Counter);
		anim.speed = animSpeed;									// set the speed of our animator to the public variable 'animSpeed'
		anim.SetInteger("pose", pose);
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0); // set our currentBaseState variable to the current state of the Base Layer (0) of animation

		//if no stretch counter
		I_Counter += Time.deltaTime / armStretchDelayFactor;
		if (currentBaseState.fullPathHash != idleState)
		{
			I_Counter = 0;
			anim.SetFloat("IdleCounter", I_Counter);
		}

		if (currentBaseState.fullPathHash == idleState)
		{
			if (I_Switcher == 1 && I_Counter > 5)
			{
				I_Counter = 0;
				anim.SetFloat("IdleCounter", I_Counter);
				I_Switcher = 2;
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}
			else if (I_Switcher == 2 && I_Counter > 5)
			{
				I_Counter = 0;
				anim.SetFloat("IdleCounter", I_Counter);
				I_Switcher = 1;
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}

		}

		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.KeypadPlus))
		{ 
			if (anim.GetFloat("Run") < 1)
            {
				anim.SetFloat("Run", anim.GetFloat("Run") + 0.05f); 
			}
		}
		if (!Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.RightShift) && !Input.GetKey(KeyCode.Mouse1) && !Input.GetKey(KeyCode.KeypadPlus) && anim.GetFloat("Run") > 0)
		{
			anim.SetFloat("Run", anim.GetFloat("Run") - 0.05f);
		}
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
		{
			if (Input.GetKeyDown(KeyCode.F))
			{
				if (flymode == true)
				{
					flymode = false;
					GetComponent<Animator>().enabled = true;
					// Fly mode makes the tagged Player rigidbody kinematic and gravity-free so it
					// hovers; leaving fly mode restores physics.
					player.GetComponent<Rigidbody>().useGravity = true;
					player.GetComponent<Rigidbody>().isKinematic = false;
				}
				else
				{
					flymode = true;
					GetComponent<Animator>().enabled = false;
					player.GetComponent<Rigidbody>().useGravity = false;
					player.GetComponent<Rigidbody>().isKinematic = true;
				}
			}
		}


		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.Mouse0))
		{

			if (flymode == true)
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
				{
					transform.Translate(Vector3.forward * 20f * Time.deltaTime);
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

		if (Input.GetKey(KeyCode.D) && flymode == true)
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
