/*
 * Draws the in-game control bar and its pop-up panels with Unity's immediate-mode GUI, and writes
 * the player's progress to PlayerPrefs. Start finds the player by tag and walks its bone
 * hierarchy, which differs per character, to reach the mask object that the mask buttons show and
 * hide. OnGUI rebuilds the whole menu on every GUI event. It reads and changes shared state in the
 * static Vault class (camera view, compass, lights, idle time) and flips the private help and exit
 * flags. Update opens the exit panel while Escape is held, and that panel's Save button calls
 * saveAttributes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]

public class ControlsMenuGUISR : MonoBehaviour
{
	public GUISkin customSkin;
		

	/// <summary>
	/// Gates everything OnGUI draws; Start sets it true and nothing in this class clears it.
	/// </summary>
	bool menuActive3;
	/// <summary>
	/// helpToggle shows the help panel for the current platform; exitToggle shows the save and quit
	/// panel and is set only by Escape in Update.
	/// </summary>
	bool helpToggle, exitToggle;

	/// <summary>
	/// ss is the uniform GUI scale, screenBottom the usable virtual height after scaling, and ssOld
	/// the height-based scale, kept only to compute screenBottom.
	/// </summary>
	float ss, screenBottom, screenTop, ssOld;
	Transform player;

	/// <summary>
	/// Bone objects visited on the way down to the mask; only covidMask is used after Start.
	/// </summary>
	GameObject armature;
	GameObject root;
	GameObject hips;
	GameObject spine;
	GameObject spine1;
	GameObject spine2;
	GameObject neck;
	GameObject neck1;
	GameObject head;
	GameObject covidMask;
	/// <summary>
	/// Mirrors whether covidMask is active; Start assumes the mask begins visible, so the first
	/// press hides it.
	/// </summary>
	bool maskToggle;

	public virtual void Awake ()
	{
		
	}

	public virtual void Start ()
	{
		
		// for horizontal GUI
		screenBottom = 600;
		screenTop = 0;
		// Layout is authored for a 980x640 virtual screen and scaled by whichever axis fits
		// smaller. For 1280x1024 the height scale is 1.6 and the width scale 1.306, so ss becomes
		// 1.306 and screenBottom grows to 600*1.6/1.306, about 735. For 1920x1080 the width scale
		// of 1.96 is larger, so ss stays 1.6875 and screenBottom stays 600.
		ss = Screen.height / 640.0f;
		if (Screen.width / 980.0f < ss) {
			ssOld = ss;
			ss = Screen.width / 980.0f;
			screenBottom = 600 * ssOld / ss;
		}	

		menuActive3 = true;
		maskToggle = true;
		// Starts the kiosk idle timer at scene start, so a player who never touches the input is
		// still reset after the idle limit.
		Vault.timeOfLastMotion = Time.time;

		// Requires an object tagged Player in the scene; its name picks which bone path below is
		// walked.
		player = GameObject.FindWithTag ("Player").transform;

		// Each character rig nests the head differently: these two start at Hips, Joan's rig sits
		// under Armature, and Jade's sits under ROOT with one fewer spine bone and one fewer neck
		// bone. covidMask is assigned only for these four names.
		if (player.name == "CarlPrefab" || player.name == "VincentPrefab") {
			hips = player.Find ("Hips").gameObject;
			spine = hips.transform.Find ("Spine").gameObject;
			spine1 = spine.transform.Find ("Spine1").gameObject;
			spine2 = spine1.transform.Find ("Spine2").gameObject;
			neck = spine2.transform.Find ("Neck").gameObject;
			neck1 = neck.transform.Find ("Neck1").gameObject;
			head = neck1.transform.Find ("Head").gameObject;
			covidMask = head.transform.Find ("CovidMask").gameObject;
		}

		if (player.name == "JoanPrefab") {
			armature = player.Find ("Armature").gameObject;
			hips = armature.transform.Find ("Hips").gameObject;
			spine = hips.transform.Find ("Spine").gameObject;
			spine1 = spine.transform.Find ("Spine1").gameObject;
			spine2 = spine1.transform.Find ("Spine2").gameObject;
			neck = spine2.transform.Find ("Neck").gameObject;
			neck1 = neck.transform.Find ("Neck1").gameObject;
			head = neck1.transform.Find ("Head").gameObject;
			covidMask = head.transform.Find ("CovidMask").gameObject;
		}

		if (player.name == "JadePrefab") {
			root = player.Find ("ROOT").gameObject;
			hips = root.transform.Find ("Hips").gameObject;
			spine = hips.transform.Find ("Spine").gameObject;
			spine1 = spine.transform.Find ("Spine1").gameObject;
			neck = spine1.transform.Find ("Neck").gameObject;
			head = neck.transform.Find ("Head").gameObject;
			covidMask = head.transform.Find ("CovidMask").gameObject;
		}
	}
		

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, so the whole menu is
	/// recomputed and redrawn each time, and a press is acted on in the event that reports it.
	/// </summary>
	public virtual void OnGUI ()
	{
		// for horizontal GUI
		screenBottom = 600;
		screenTop = 0;
		// Recomputed on each call so the layout follows window resizes after Start.
		ss = Screen.height / 640.0f;
		if (Screen.width / 980.0f < ss) {
			ssOld = ss;
			ss = Screen.width / 980.0f;
			screenBottom = 600 * ssOld / ss;
		}	

		// Scales every following Rect by ss on both axes from the top-left corner, so the
		// constants below are in virtual 980-wide units.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, 
			new Vector3(ss, ss, 1));

		GUI.skin = customSkin;

		if (menuActive3) {
			// Instructions about in cave navigation seem to be needed.
			if (Vault.venue2 == "kiosk" && 
				7 < player.transform.position.x && player.transform.position.x < 20 &&
				-32 < player.transform.position.z && player.transform.position.z < -14) {
				// Shown only while the kiosk player stands strictly inside x 7..20 and z -32..-14;
				// leaving that area hides it on the next GUI event.
				GUI.Box (new Rect (540, 80, 500, 220), " ");
				GUI.Label(new Rect(550, 90, 470, 30), "Hold left mouse button (LMB) down to move forward.");
				GUI.Label(new Rect(550, 120, 470, 30), "Hold scroll wheel down to move backwards.");
				GUI.Label(new Rect(550, 150, 470, 30), "Add right mouse button (RMB) to run.");
				GUI.Label(new Rect(550, 180, 470, 30), "Move mouse while walking to turn.");
				GUI.Label(new Rect(550, 210, 470, 30), "Or, use RMB on Left & Right buttons below to turn.");
				GUI.Label(new Rect(550, 240, 470, 30), "Click on yellow sphere to teleport to cave sections.");
				GUI.Label(new Rect(550, 270, 470, 30), "Inside the cave, click bat icon on orange disk for notes.");
			}

			if (GUI.Button (new Rect (40, screenTop + 10, 90, 50), "Help"))
			{
				// Each press flips the help panel on or off.
				if (helpToggle) {
					helpToggle = false;
				} else {
					helpToggle = true;
				}
			}

			if (GUI.Button (new Rect (140, screenTop + 10, 80, 50), "Exit"))
			{
				// Quits at once without the save prompt; the exit panel with Save is reached only
				// through Escape.
				Application.Quit ();
			}

			if (GUI.Button (new Rect (230, screenTop + 10, 100, 50), "View"))
			{
				helpToggle = false;
				// Cycles first, second, third, then back to first; any other value is left
				// unchanged. The return ends this OnGUI call, so the remaining buttons are skipped
				// for this event only.
				if (Vault.cameraView == "first") {
					Vault.cameraView = "second";
					return;
				} else if (Vault.cameraView == "second") {
					Vault.cameraView = "third";
					return;
				} else if (Vault.cameraView == "third") {
					Vault.cameraView = "first";
				}
			}
				

			// RepeatButton reports true on every GUI event while held, so the turn is scaled by
			// deltaTime to about 100 degrees per second. It rotates the object this script is
			// attached to.
			if (GUI.RepeatButton (new Rect (340, 10, 80, 50), "Left"))
			{
				transform.Rotate (Vector3.up * -100 * Time.deltaTime);
			}
				

			if (GUI.RepeatButton (new Rect (430, 10, 100, 50), "Right"))
			{
				transform.Rotate (Vector3.up * 100 * Time.deltaTime);
			}

			if (GUI.Button (new Rect (540, screenTop + 10, 120, 50), "Lights"))
			{
				// Only the TurtleJunction lights can be toggled here; in other scenes the button
				// does nothing.
				if (SceneManager.GetActiveScene ().name == "TurtleJunction") {
					if (Vault.lightsOnTurtleJunction) {
						Vault.lightsOnTurtleJunction = false;
					} else {
						Vault.lightsOnTurtleJunction = true;
					}
				}
			}

			if (GUI.Button (new Rect (670, screenTop + 10, 170, 50), "Compass"))
			{
				helpToggle = false;
				// Turning the compass on forces first-person view at field of view 30. Turning it
				// off restores 60 and third-person, except inside a crawl zone, where the view is
				// left as it is. Both branches return early, like the View button.
				if (!Vault.compassActivated) {
					Vault.cameraView = "first";
					Vault.fieldOfView = 30;
					Vault.compassActivated = true;
					return;
				} else if (Vault.compassActivated) {
					if (!Vault.inCrawlZone) {		// stays in first person view in crawls
						Vault.fieldOfView = 60;
						Vault.cameraView = "third";
					}
					Vault.compassActivated = false;
					return;
				}
			}

			// Program reset for on site kiosk:
			if (Vault.venue2 == "kiosk") {
				if (!(SceneManager.GetActiveScene ().name == "IntroFlyOver")) {
					// Any held key or mouse movement restarts the idle timer. This runs only on
					// kiosk builds and outside the intro scene.
					if (Input.anyKey || Input.GetAxis ("Mouse X") != 0 || Input.GetAxis ("Mouse Y") != 0) {
						Vault.timeOfLastMotion = Time.time;
					}
					// Past the idle limit, a USFS venue is sent back to the Entrance scene; at the
					// Entrance nothing reloads.
					if (Time.time - Vault.timeOfLastMotion > Vault.idleTimeToExitProgram) {
						if (Vault.venue == "USFS" && !(SceneManager.GetActiveScene ().name == "Entrance")) {
							SceneManager.LoadScene ("Entrance");
						}
					}
					// The warning appears five seconds before the limit, for example from 55 s to
					// 60 s of idleness when the limit is 60. It is hidden in the Entrance scene,
					// where no reload happens.
					if (Time.time - Vault.timeOfLastMotion > Vault.idleTimeToExitProgram - 5) {
						if (!(SceneManager.GetActiveScene ().name == "Entrance")) {
							GUI.Box (new Rect (300, screenBottom - 300, 600, 40), "Idle time exceeded.  Move mouse or program will reset.");
						}
					}
				}
			}

			// Display the help (instructions) if toggled on
			if (helpToggle && Vault.platform == "desktop") {
				// These GUI.Button calls serve as styled text lines; their results are ignored
				// except for the close button.
				GUI.Box (new Rect (645, 260, 400, 330), " ");
				GUI.Label (new Rect(730, 270, 400, 30),"Caver Quest Version 6.7.1");
				GUI.Button (new Rect (655, 300, 390, 40), "Move Forward: Left Mouse Button or Arrow    .");
				GUI.Button (new Rect (655, 340, 390, 40), "Move Backward: Press Scroll Wheel or Arrow .");
				GUI.Button (new Rect (655, 380, 390, 40), "Move Fast:  Add Right Mouse Button or Shift .");
				GUI.Button (new Rect (655, 420, 390, 40), "Turn:    Move mouse while walking or Arrow.");
				GUI.Button (new Rect (655, 460, 390, 40), "Crawl: c, c, ...      Get up: space, space, ....");
				GUI.Button (new Rect (655, 500, 390, 40), "Click on yellow sphere to teleport.");
				if (GUI.Button (new Rect (655, 540, 390, 40), "Close this Help window")) {
					helpToggle = false;
				}
			}

			if (helpToggle && Vault.platform == "mobile") {
				GUI.Box (new Rect (50, 50, 800, 500), " ");
				GUI.Button (new Rect (75, 70, 750, 60), "Move Forward: Touch screen and hold");
				GUI.Button (new Rect (75, 150, 750, 60), "Turn Left: Swipe slowly left");
				GUI.Button (new Rect (75, 230, 750, 60), "Move Fast: Add second finger");
				// Flips the mask and its tracking flag together so they stay in step; covidMask
				// must have been found in Start.
				if (GUI.Button (new Rect (75, 310, 750, 60), "Remove or add COVID mask")) {
					if (maskToggle) {
						covidMask.SetActive (false);
						maskToggle = false;
					} else {
						covidMask.SetActive (true);
						maskToggle = true;
					}
				}
				if (GUI.Button (new Rect (75, 390, 750, 60), "Close this Help window")) {
					helpToggle = false;
				}
			}

			// Opened by Escape in Update and closed by any of its buttons except Save.
			if (exitToggle) {
				GUI.Box (new Rect(580, 60, 400, 290),  " ");
				if (GUI.Button (new Rect (610, 70, 350, 60), "Save Progress \n(writes over previously saved progress!)"))
				{
					// Overwrites the single saved slot, and the panel stays open afterwards.
					saveAttributes ();
				}
				if (GUI.Button (new Rect (610, 140, 350, 40), "Quit"))
				{
					exitToggle = false;
					Application.Quit ();
				}

				if (GUI.Button (new Rect (610, 190, 350, 40), "Resume Exploration"))
				{
					helpToggle = false;
					exitToggle = false;
				}

				if (GUI.Button (new Rect (610, 240, 350, 40), "Restart"))
				{
					helpToggle = false;
					exitToggle = false;
					// Records the restart time in Vault before reloading the intro scene.
					Vault.restartTime = Time.time;
					SceneManager.LoadScene ("IntroFlyOver");
				}

				if (GUI.Button(new Rect(610, 290, 350, 40), "Mask"))
				{
					if (maskToggle) {
						covidMask.SetActive (false);
						maskToggle = false;
					} else {
						covidMask.SetActive (true);
						maskToggle = true;
					}
					helpToggle = false;
					exitToggle = false;
					Vault.restartTime = Time.time;
				}
			}
		}
	}

	public virtual void Update ()
	{
		// GetKey is true on every frame the key is held, so holding Escape keeps the exit panel
		// open and help hidden.
		if (Input.GetKey (KeyCode.Escape)) {
			helpToggle = false;
			exitToggle = true;
		}


	}

	/// <summary>
	/// Saves the active scene name, the player's position and rotation, and the unlock, barrier and
	/// lights flags from Vault under keys equal to their field names. Rotation is stored as the
	/// four raw quaternion components, not Euler angles, so a loader must rebuild a Quaternion from
	/// X, Y, Z and W.
	/// </summary>
	public virtual void saveAttributes()
	{
		Vault.savedScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("savedScene", Vault.savedScene);

		PlayerPrefs.SetFloat ("savedPlayerPositionX", player.transform.position.x);
		PlayerPrefs.SetFloat ("savedPlayerPositionY", player.transform.position.y);
		PlayerPrefs.SetFloat ("savedPlayerPositionZ", player.transform.position.z);
		PlayerPrefs.SetFloat ("savedPlayerRotationX", player.transform.rotation.x);
		PlayerPrefs.SetFloat ("savedPlayerRotationY", player.transform.rotation.y);
		PlayerPrefs.SetFloat ("savedPlayerRotationZ", player.transform.rotation.z);
		PlayerPrefs.SetFloat ("savedPlayerRotationW", player.transform.rotation.w);
		// PlayerPrefs has no bool type, so the flags go through PlayerPrefsX; each key string must
		// match whatever reads it back.
		PlayerPrefsX.SetBool("accessBunkhouse", Vault.accessBunkhouse);
		PlayerPrefsX.SetBool("raiseBarrier20Steps", Vault.raiseBarrier20Steps);
		PlayerPrefsX.SetBool("raiseBarrierStarryNight", Vault.raiseBarrierStarryNight);
		PlayerPrefsX.SetBool("raiseBarrierPlungePool", Vault.raiseBarrierPlungePool);
		PlayerPrefsX.SetBool("raiseBarrierIndependenceHall", Vault.raiseBarrierIndependenceHall);
		PlayerPrefsX.SetBool("raiseBarrierTheSidewalk", Vault.raiseBarrierTheSidewalk);
		PlayerPrefsX.SetBool("raiseBarrierCrawlFromHell", Vault.raiseBarrierCrawlFromHell);
		PlayerPrefsX.SetBool("raiseBarrierFloatingIslandsEnd", Vault.raiseBarrierFloatingIslandsEnd);
		PlayerPrefsX.SetBool("raiseBarrierFingerLake", Vault.raiseBarrierFingerLake);
		PlayerPrefsX.SetBool("accessEntranceSection", Vault.accessEntranceSection);
		PlayerPrefsX.SetBool("accessMainCorridorSection", Vault.accessMainCorridorSection);
		PlayerPrefsX.SetBool("accessDecorationPassageSection", Vault.accessDecorationPassageSection);
		PlayerPrefsX.SetBool("accessSnowyRiverNorthSection", Vault.accessSnowyRiverNorthSection);
		PlayerPrefsX.SetBool("accessTurtleJunctionSection", Vault.accessTurtleJunctionSection);
		PlayerPrefsX.SetBool("accessFloatingIslandsSection", Vault.accessFloatingIslandsSection);
		PlayerPrefsX.SetBool("accessFrostyCanyonSection", Vault.accessFrostyCanyonSection);
		PlayerPrefsX.SetBool("accessMidnightJunctionSection", Vault.accessMidnightJunctionSection);
		PlayerPrefsX.SetBool("accessRamada", Vault.accessRamada);
		PlayerPrefsX.SetBool("accessEntrance", Vault.accessEntrance);
		PlayerPrefsX.SetBool("accessMainGate", Vault.accessMainGate);
		PlayerPrefsX.SetBool("accessWashtubRoom", Vault.accessWashtubRoom);
		PlayerPrefsX.SetBool("accessCircleRoom", Vault.accessCircleRoom);
		PlayerPrefsX.SetBool("accessBridalChamber", Vault.accessBridalChamber);
		PlayerPrefsX.SetBool("accessDevilsBackbone", Vault.accessDevilsBackbone);
		PlayerPrefsX.SetBool("access20Steps", Vault.access20Steps);
		PlayerPrefsX.SetBool("accessInscriptionRock", Vault.accessInscriptionRock);
		PlayerPrefsX.SetBool("accessConradsBranch", Vault.accessConradsBranch);
		PlayerPrefsX.SetBool("accessSewerPipeLanding", Vault.accessSewerPipeLanding);
		PlayerPrefsX.SetBool("accessSnowflakeJunction", Vault.accessSnowflakeJunction);
		PlayerPrefsX.SetBool("accessFoolsDeadEnd", Vault.accessFoolsDeadEnd);
		PlayerPrefsX.SetBool("accessRoaringHillGate", Vault.accessRoaringHillGate);
		PlayerPrefsX.SetBool("accessCrystalCrawlWest", Vault.accessCrystalCrawlWest);
		PlayerPrefsX.SetBool("accessHellHoleNarrows", Vault.accessHellHoleNarrows);
		PlayerPrefsX.SetBool("accessTwinPoolsRoom", Vault.accessTwinPoolsRoom);
		PlayerPrefsX.SetBool("accessWheelerHall", Vault.accessWheelerHall);
		PlayerPrefsX.SetBool("accessLunchRoom", Vault.accessLunchRoom);
		PlayerPrefsX.SetBool("accessTrophyRoom", Vault.accessTrophyRoom);
		PlayerPrefsX.SetBool("accessLakeRoom", Vault.accessLakeRoom);
		PlayerPrefsX.SetBool("accessThreeWayHill", Vault.accessThreeWayHill);
		PlayerPrefsX.SetBool("accessCrystalCreek", Vault.accessCrystalCreek);
		PlayerPrefsX.SetBool("accessMetroOverlook", Vault.accessMetroOverlook);
		PlayerPrefsX.SetBool("accessTulipGarden", Vault.accessTulipGarden);
		PlayerPrefsX.SetBool("accessSnowyRapids", Vault.accessSnowyRapids);
		PlayerPrefsX.SetBool("accessSaguaroDome", Vault.accessSaguaroDome);
		PlayerPrefsX.SetBool("accessWindowsPassage", Vault.accessWindowsPassage);
		PlayerPrefsX.SetBool("accessStarryNight", Vault.accessStarryNight);
		PlayerPrefsX.SetBool("accessDSPortalTop", Vault.accessDSPortalTop);
		PlayerPrefsX.SetBool("accessDSPortalBottom", Vault.accessDSPortalBottom);
		PlayerPrefsX.SetBool("accessTurtleJunction", Vault.accessTurtleJunction);
		PlayerPrefsX.SetBool("accessPlungePool", Vault.accessPlungePool);
		PlayerPrefsX.SetBool("accessIndependenceHall", Vault.accessIndependenceHall);
		PlayerPrefsX.SetBool("accessTheSidewalk", Vault.accessTheSidewalk);
		PlayerPrefsX.SetBool("accessCrawlFromHell", Vault.accessCrawlFromHell);
		PlayerPrefsX.SetBool("accessReturnToSnowyRiverRoom", Vault.accessReturnToSnowyRiverRoom);
		PlayerPrefsX.SetBool("accessFloatingIslandsDuo", Vault.accessFloatingIslandsDuo);
		PlayerPrefsX.SetBool("accessFloatingIslandsEnd", Vault.accessFloatingIslandsEnd);
		PlayerPrefsX.SetBool("accessPebbleBeach", Vault.accessPebbleBeach);
		PlayerPrefsX.SetBool("accessFrostyCanyon", Vault.accessFrostyCanyon);
		PlayerPrefsX.SetBool("accessFingerLake", Vault.accessFingerLake);
		PlayerPrefsX.SetBool("accessMidnightJunction", Vault.accessMidnightJunction);
		PlayerPrefsX.SetBool("accessHarmonyHall", Vault.accessHarmonyHall);
		PlayerPrefsX.SetBool("accessLaCulebra", Vault.accessLaCulebra);
		PlayerPrefsX.SetBool("lightsOnEntrance", Vault.lightsOnEntrance);
		PlayerPrefsX.SetBool("lightsOnMainCorridor", Vault.lightsOnMainCorridor);
		PlayerPrefsX.SetBool("lightsOnDecorationPassage", Vault.lightsOnDecorationPassage);
		PlayerPrefsX.SetBool("lightsOnSnowyRiverNorth", Vault.lightsOnSnowyRiverNorth);
		PlayerPrefsX.SetBool("lightsOnTurtleJunction", Vault.lightsOnTurtleJunction);
		PlayerPrefsX.SetBool("lightsOnFloatingIslands", Vault.lightsOnFloatingIslands);
		PlayerPrefsX.SetBool("lightsOnFrostyCanyon", Vault.lightsOnFrostyCanyon);
		PlayerPrefsX.SetBool("lightsOnMidnightJunction", Vault.lightsOnMidnightJunction);
	}
} 
