using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Requires an Animator here; Start also expects a CharacterController on this object and a
/// Player-tagged object with a child named CrawlCollider.
/// </summary>
[RequireComponent(typeof(Animator))]

public class StandardLocomotionControlScriptCQ6CrawlCharCtrl : MonoBehaviour
{
	[ System.NonSerialized ]
	private Animator anim;
	private AnimatorStateInfo currentBaseState;
	GameObject player;
	GameObject m_CrawlCollider;
	CharacterController m_Capsule;

	public int numberOfPlayers;
	int mouseHeldFrames;
	float vM = 0.0f;	//motion input to V axis
	float hM = 0.0f;	//motion input to H axis
	bool flymode = false;			

	public float armStretchDelayFactor = 5f;
	Vector3 translation = Vector3.zero;
	public float I_Counter = 1f;		//idle switcher counter
	public int I_Switcher = 1;		//switcher between underarms and arms down by thighs

	public float animSpeed = 1.0f;				// a public setting for overall animator animation speed
	public float lookSmoother = 3.0f;

	static int idleState = Animator.StringToHash ("Idle.idle");

	int pose = 3;

	float ss;
	public GUISkin customSkin;
	Vector3 scale;
	float screenBottom;		// for positioning elements to ajust for fixed aspect ratio
	float ssOld;			// for positioning elements to ajust for fixed aspect ratio

	// Use this for initialization

	void Start ()
	{
		numberOfPlayers = Vault2.numberOfPlayers;
		anim = GetComponent<Animator>();
		// Scale is the smaller of the height and width ratios. For example, 1280x720 gives 1.125
		// from height, and 1024x768 gives about 1.045 from width.
		ss = Screen.height/640.0f;	 		// 640.0f is virtual screen height
		if (Screen.width/980.0f < ss) 	 	// 980.0f is virtual screen width, for ajusting for fixed aspect ratio
			ss = Screen.width/980.0f;
		scale = new Vector3 (ss, ss, 1);  	//scales gui elements for full use of axis variable
		scene = SceneManager.GetActiveScene();

		// Transform.Find returns null if CrawlCollider is absent, and .gameObject then throws.
		player = GameObject.FindWithTag("Player");
		m_CrawlCollider = player.transform.Find("CrawlCollider").gameObject;
		m_Capsule = GetComponent<CharacterController>();
		m_CapsuleHeightOriginal = m_Capsule.height;
		m_CapsuleCenterOriginal = m_Capsule.center;
	}

	void Awake ()
	{
		// When width limits the scale, the bottom row moves down so it keeps its pixel height. At
		// 1024x768: 600 * 1.2 / 1.045 is about 689, and 689 * 1.045 is about 720 px, as 600 * 1.2
		// would be.
		screenBottom = 600f;
		ss = Screen.height/640.0f;	 		// 640.0f is virtual screen height
		if (Screen.width/980.0f < ss){ 	// 980.0f is virtual screen width, for ajusting for fixed aspect ratio
			ssOld = ss;
			ss = Screen.width/980.0f;
			screenBottom = 600f * ssOld / ss;   // for positioning elements to ajust for fixed aspect ratio
		}
	}

	// Update is called once per frame

	void Update()
	{
		//this block counts the frames the left or middle mouse button is held down, 			
		//to simulate mouse motion for temporary headturn left or right, very experimental at this stage
		if (Input.GetKey (KeyCode.Mouse0) || Input.GetKey (KeyCode.Mouse2))
		{
			// The head-turn only starts after a mouse button is held for more than 15 frames, so
			// short clicks are not taken as turning.
			mouseHeldFrames++;		
			if (mouseHeldFrames > 15) 
			{
				if (Input.GetAxis ("HorizontalM")>0.9) hM += 0.1f;
				if (hM>1.0f) hM = 1f;
				if (Input.GetAxis("HorizontalM")<-0.9) hM -= 0.1f;
				if (hM < -1.0f) hM = -1f;
				// With no mouse motion, hM decays by a factor of 1.1 each frame; from 1 it is
				// about 0.39 after 10 frames.
				if (Input.GetAxis ("HorizontalM")==0) hM /= 1.1f;
				vM = Input.GetAxis ("VerticalM");
				// A hidden cursor also blocks CaveNote clicks, which require Cursor.visible.
				Cursor.visible = false;
			}
		}
		else 
		{
			mouseHeldFrames = 0;
			hM = 0.0f;
			vM = 0.0f;
			Cursor.visible = true;
		}
		// Keyboard and mouse inputs add, so h and v can reach 2.
		float h = Input.GetAxis("Horizontal") + hM;				// setup h variable as our horizontal input axis
		float v = Input.GetAxis("Vertical") + vM;				// setup v variable as our vertical input axis

		pose = Vault3.pose;


		//C for lowering a pose, space for raising a pose
		if (Input.GetKeyDown ("c") && pose!=0)
		{
			pose--;
			Vault3.justChangedPose = true;
		}
		if (Input.GetKeyDown ("space") && pose!=3)
		{
			pose++;
			Vault3.justChangedPose = true;
		}
		Vault3.pose = pose;

		if (pose == 3)
		{
			m_Capsule.height = m_CapsuleHeightOriginal;
			m_Capsule.center = m_CapsuleCenterOriginal;
		}
		if (pose == 2)
		{
			// Center is scaled by the same factor. If the original center is at half the height,
			// the feet stay put. For example, a height of 1.8 with center 0.9 becomes 1.044 with
			// center 0.522.
			m_Capsule.height = m_CapsuleHeightOriginal * crouchHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * crouchHeightFactor;

			// In crouch the script moves only for backward or near-zero input; forward input above
			// 0.05 reaches the animator only.
			if (v < 0.05)
			{
				transform.Translate(Vector3.forward * Time.deltaTime * v * 1.0f);
				// 57.3 is about 180/pi, so full input turns about one radian per second; prone
				// uses half of that.
				transform.Rotate(Vector3.up, h * Time.deltaTime * 57.3f);
			}
		}
		if (pose == 1)
		{
			m_Capsule.height = m_CapsuleHeightOriginal * crawlHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * crawlHeightFactor;

			transform.Translate(Vector3.forward * Time.deltaTime * v * 1.0f);
			transform.Rotate(Vector3.up, h * Time.deltaTime * 57.3f); 
		}
		if (pose == 0)
		{
			m_Capsule.height = m_CapsuleHeightOriginal * proneHeightFactor;
			m_Capsule.center = m_CapsuleCenterOriginal * proneHeightFactor;

			transform.Translate(Vector3.forward * Time.deltaTime * v * 0.5f);
			transform.Rotate(Vector3.up, h * Time.deltaTime * 28.7f); 	
		}

		// cCrawl player to crouch to upright state  ---------------------------------------- start crawl script
		if (Input.GetKey (KeyCode.C))
		{
			// Holding C keeps moving this time forward, so automatic fitting pauses while C is
			// held and for 5 s after release.
			crawlKeyDownTime = Time.time;			// captures crawl State change command keydown time
		}

		// crawlKeyDownTime starts at -60, so fitting is active from the first frame.
		if ((Time.time - crawlKeyDownTime) > crawlCommandDuration) // only change pose if sufficient wait between changes and key pressed
		{

			// The ray starts a quarter radius above CrawlCollider and points up. The casts look
			// for a roof within each transition distance, hitting every layer and ignoring
			// triggers.
			Ray crawlRay = new Ray(m_CrawlCollider.transform.position + Vector3.up * m_Capsule.radius * k_Half * k_Half, Vector3.up);
			// The blocks run in sequence and each sees the pose set by the one before. Under a
			// very low roof, one frame can drop from upright to prone, but rising goes at most one
			// step per frame.
			if (pose == 3 && Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half * k_Half * k_Half, uprightToCrouchTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == true)
			{
				pose = 2;
				Vault3.justChangedPose = true;
			} 
			if (pose == 2)
			{
				if (Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half, crouchToCrawlTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == true)
				{
					pose = 1;
					Vault3.justChangedPose = true;
				}
				// The raise checks use a sphere four times wider than the upright-to-crouch and
				// crawl-to-prone drop checks.
				if (Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half, uprightToCrouchTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == false)
				{
					pose = 3;
					Vault3.justChangedPose = true;
				}
			} 
			if (pose == 1)
			{
				if (Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half * k_Half * k_Half, crawlToProneTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == true)
				{
					pose = 0;
					Vault3.justChangedPose = true;
				}
				if (Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half, crouchToCrawlTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == false)
				{
					pose = 2;
					Vault3.justChangedPose = true;
				}
			} 
			if (pose == 0 && Physics.SphereCast(crawlRay, m_Capsule.radius * k_Half, crawlToProneTransition, Physics.AllLayers, QueryTriggerInteraction.Ignore) == false)
			{
				pose = 1;
				Vault3.justChangedPose = true;
			}
		}
		Vault3.pose = pose;			// crawl - end --------------------------------------------------------------------------- end crawl script

		anim.SetFloat("Speed", v);								// Set the Speed parameter of the animator to our vertical input axis
		// Crouch and crawl halve the animator Speed unless a run modifier is held.
		if (pose == 2 || pose == 1) 
		{
			if (!(Input.GetKey (KeyCode.LeftShift) || Input.GetKey (KeyCode.RightShift) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.KeypadPlus)))
			anim.SetFloat("Speed", v * 0.5f);		// Set the Speed parameter of the animator to our vertical input axis
		}
		anim.SetFloat("Direction", h); 							// Set the Direction parameter of the animator to our horizontal input axis
		anim.SetFloat("IdleCounter", I_Counter);					// Set the IdleCounter parameter of the animator to the delay before arm translation
		anim.speed = animSpeed;									// Set the speed of the animator to the public variable animSpeed
		anim.SetInteger("pose", pose);							// Set the Pose parameter of the animator to the pose variable from Vault3

		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);	// set our currentState variable to the current state of the Base Layer (0) of animation
		// The counter grows by 1/armStretchDelayFactor per second, so it passes 5 after 25 s.
		I_Counter += Time.deltaTime/armStretchDelayFactor;	// the delay in arm translation from being rested on knees

		// Any base-layer state other than Idle.idle resets the counter.
		if(currentBaseState.fullPathHash != idleState)			// make the delay in arm translation zero if the player has moved, runs, jumps or rolls
		{
			I_Counter = 0;
			anim.SetFloat ("IdleCounter", I_Counter);
		}

		if(currentBaseState.fullPathHash == idleState)			// switch the arms every 5 seconds
		{
			if(I_Switcher == 1 && I_Counter > 5 )
			{
				I_Counter = 0;
				anim.SetFloat ("IdleCounter", I_Counter);
				I_Switcher = 2;						// set arms switcher paremeter to other arm
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}
			else if(I_Switcher == 2 && I_Counter > 5 )
			{
				I_Counter = 0;
				anim.SetFloat ("IdleCounter", I_Counter);
				I_Switcher = 1;						// set arms switcher paremeter to other arm
				anim.SetInteger("IdleSwitcher", I_Switcher);
			}
		}

		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.KeypadPlus))
		{
			if (anim.GetFloat("Run") < 1) 
			{
				// Run ramps by 0.05 per frame, so it takes 20 frames from 0 to 1, and the same to
				// fall back.
				anim.SetFloat("Run", anim.GetFloat("Run") + 0.05f);
			}
		}
		if (!(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.Mouse1) || Input.GetKey(KeyCode.KeypadPlus)))
		{
			if (anim.GetFloat("Run") > 0) 
			{
				anim.SetFloat("Run", anim.GetFloat("Run") - 0.05f);		//we must have a delay after releasing shift
			}
		}

		// Fly is toggled only with Shift+F.
		if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))// test for held modifier to allow the fly toggle on this script in editor
		{
			if(Input.GetKeyDown("f")) 
			{
				if(flymode)
				{
					flymode = false;
					// Flying turns the Animator off and makes the Player-tagged Rigidbody
					// kinematic without gravity; leaving restores both.
					GetComponent<Animator>().enabled = true;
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
		}		//fly toggle - end

		if(flymode)
		{

			if(Input.GetKey("w") || Input.GetKey("up") || Input.GetKey(KeyCode.Mouse0))
			{
				// In fly mode, moving is 1 unit/s, or 20 with Shift or the right mouse button.
				// Turning is 20 deg/s, or 80.
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Translate(Vector3.forward * 20 * Time.deltaTime);
				else
					transform.Translate(Vector3.forward * 1 * Time.deltaTime);
			}
			if(Input.GetKey("s") || Input.GetKey("down") || Input.GetKey(KeyCode.Mouse2))
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Translate(Vector3.forward * -20 * Time.deltaTime);
				else
					transform.Translate(Vector3.forward * -1 * Time.deltaTime);
			}
			if(Input.GetKey("e"))
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Translate(Vector3.up * 20 * Time.deltaTime);
				else
					transform.Translate(Vector3.up * 1 * Time.deltaTime);
			}
			if(Input.GetKey("q") || Input.GetKey("down"))
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Translate(Vector3.up * -20 * Time.deltaTime);
				else
					transform.Translate(Vector3.up * -1 * Time.deltaTime);
			}
			if(Input.GetKey("a"))
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Rotate (Vector3.up * -80 * Time.deltaTime);
				else
					transform.Rotate(Vector3.up * -20 * Time.deltaTime);
			}
			if(Input.GetKey("d"))
			{
				if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) || Input.GetMouseButton(1))
					transform.Rotate (Vector3.up * 80 * Time.deltaTime);
				else
					transform.Rotate(Vector3.up * 20 * Time.deltaTime);
			}
		}

		
	}

	void OnGUI ()		// overlapping button for turning on premade textures
	{

		// GUI coordinates are in a 980x640 virtual space scaled by ss.
		GUI.matrix = Matrix4x4.TRS(translation, Quaternion.identity, scale);  // adjust gui to scale and position correctly
		GUI.skin = customSkin;
		if (scene.name != "IntroFlyOver")		// disable buttons during intro, easy done for this short scene before end of term
		{										// makes buttons into press and hold
			// RepeatButton returns true on each OnGUI event while pressed, and OnGUI can run
			// several times per frame, so the turn per frame follows the event count.
			if (GUI.RepeatButton (new Rect (460, screenBottom, 75, 40), "Left"))	// creates button to turn left
			{
				transform.Rotate (Vector3.up * -40 * Time.deltaTime);
			}
			if (GUI.RepeatButton (new Rect (550, screenBottom, 75, 40), "Right"))	// creates button to turn right
			{
				transform.Rotate (Vector3.up * 40 * Time.deltaTime);
			}
		}
	}


	/// <summary>
	/// The starting value of -60 makes the first wait check pass immediately.
	/// </summary>
	float crawlKeyDownTime = -60.0f; // used for crawl script
	float crawlCommandDuration = 5.0f; // used for crawl script
	public float crouchHeightFactor = 0.58f;
	public float crawlHeightFactor = 0.45f;
	public float proneHeightFactor = 0.1f;
	public float uprightToCrouchTransition = 1.8f;
	public float crouchToCrawlTransition = 1.0f;
	public float crawlToProneTransition = 0.7f;
	const float k_Half = 0.5f; // used for crawl script
	float m_CapsuleHeightOriginal; // used for crawl script
	Vector3 m_CapsuleCenterOriginal; // used for crawl script
	Scene scene;
}
