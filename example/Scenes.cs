using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the engine would load them from the scene files, each
/// in its plainest form.
/// </summary>
public static class Scenes
{
	static readonly string[] exams = { "ExamEntrance", "ExamMainGate", "ExamRoaringHillGate", "Exam20Steps", "ExamStarryNight", "ExamPlungePool",
		"ExamIndependenceHall", "ExamTheSidewalk", "ExamCrawlFromHell", "ExamFloatingIslandsEnd", "ExamFingerLake" };
	static readonly Texture2D blank = new Texture2D();
	static readonly Vector3 small = new Vector3(0.08f, 0.08f, 0.08f);

	// Credits, or else a cave scene; only Entrance holds the exams.
	public static void Build(string scene)
	{
		if (scene == "Credits")
		{
			var credits = new GameObject("Credits").AddComponent<Credits>();
			credits.backdrop = blank;
			credits.sceneToLoad = "Entrance";
			return;
		}
		new GameObject("Vault").AddComponent<Vault>();
		new GameObject("Entrance").AddComponent<AudioSource>().Play();	// the bird song
		Carl();
		Joan();
		Vincent();
		Block("Wall", new Vector3(0, 2.5f, -2.1f), new Vector3(10, 5, 0.2f));		// its face 2 m behind the start
		Block("Ceiling", new Vector3(0, 0.95f, 5.5f), new Vector3(2, 0.1f, 9));		// underside 0.9 m up, from 1 m to 10 m ahead
		Note("cnTurtleJunctionTarp", 4, "The tarp, page 2", "The lecture, page 2").gameObject.AddComponent<AudioSource>();
		Note("cnEntranceSign", 5, " ", " ");
		if (scene != "Entrance") return;
		for (int i = 0; i < exams.Length; i++)
		{
			var exam = Block(exams[i], Slot(i < 4 ? i : i + 2), small).AddComponent<Exam>();
			exam.target1 = exam.transform;
			exam.backgroundImage = blank;
		}
	}

	// A column at the left edge of the first-person view from the start (37 px in, 30 px a slot
	// down from 200 px; slot 4 at eye height), where no button of the menus, notes or exams is
	// drawn. The rays to it pass above the ceiling.
	static Vector3 Slot(int slot) => new Vector3(-2.45f, 2.25f - 0.162f * slot, 3.2f);

	static CaveNote Note(string name, int slot, string text3, string text4)
	{
		var note = Block(name, Slot(slot), small).AddComponent<CaveNote>();
		note.target1 = note.transform;
		note.backgroundImage = blank;
		note.text1 = name + ", page 1";
		note.text2 = "More of page 1";
		note.text3 = text3;
		note.text4 = text4;
		return note;
	}

	static void Carl()
	{
		var carl = Player("CarlPrefab", "Carl", false);
		AddBody<CapsuleCollider>(carl);
		carl.AddComponent<StandardLocomotionControlScriptCQ5CrawlRigBdy>();
		AddChangeCamera(carl, "Carl");
		carl.AddComponent<MapPad>();
		foreach (var view in new[] { "First", "Second", "Third" })
			View(carl, view, "Carl").gameObject.AddComponent<TurnOffCarlsCameras>();
	}

	static void Joan()
	{
		var joan = Player("JoanPrefab", "Joan", true);
		AddBody<CharacterController>(joan);
		joan.AddComponent<StandardLocomotionControlScriptCQ6CrawlCharCtrl>();
		var change = joan.AddComponent<ChangeCameraCrawlVersion>();
		change.FirstPersonCamera = View(joan, "First", "Joan");
		change.SecondPersonCamera = View(joan, "Second", "Joan");
		change.ThirdPersonCamera = View(joan, "Third", "Joan");
		change.ThirdPersonCameraTarget = joan.transform.Find("ThirdPersonCameraTarget").gameObject;
		change.Suunto = joan.transform.Find("Suunto").gameObject;
		change.Compass = change.Suunto.transform.Find("Compass").gameObject;
	}

	static void Vincent()
	{
		var vincent = Player("VincentPrefab", "Vincent", false);
		vincent.AddComponent<StandardLocomotionControlScriptCQ5>();
		AddChangeCamera(vincent, "Vincent");
		View(vincent, "First", "Vincent").gameObject.AddComponent<CameraControl>().character = vincent.transform;
	}

	// A crawler's body: a rigidbody, a capsule 1.8 m tall standing on the origin and the
	// CrawlCollider at its feet.
	static void AddBody<T>(GameObject player) where T : Capsule, new()
	{
		player.AddComponent<Rigidbody>();
		var body = player.AddComponent<T>();
		body.height = 1.8f;
		body.center = new Vector3(0, 0.9f, 0);
		body.radius = 0.3f;
		Child(player, "CrawlCollider", Vector3.zero);
	}

	static void AddChangeCamera(GameObject player, string who)
	{
		var change = player.AddComponent<ChangeCamera>();
		change.FirstPersonCamera = View(player, "First", who);
		change.SecondPersonCamera = View(player, "Second", who);
		change.ThirdPersonCamera = View(player, "Third", who);
		change.Suunto = player.transform.Find("Suunto").gameObject;
		change.Compass = change.Suunto.transform.Find("Compass").gameObject;
	}

	static Camera View(GameObject player, string view, string who) => player.transform.Find(view + "PersonCamera" + who).GetComponent<Camera>();

	// A player prefab at the origin facing +z, tagged Player, its ActivatePlayer first: the rig down
	// to the mask, the follow target at head height, the three cameras and the compass, hidden.
	static GameObject Player(string name, string who, bool armature)
	{
		var player = new GameObject(name) { tag = "Player" };
		player.AddComponent<ActivatePlayer>();
		player.AddComponent<ControlsMenuGUISR>();
		player.AddComponent<Animator>();
		var bone = armature ? Child(player, "Armature", Vector3.zero) : player;
		foreach (var part in new[] { "Hips", "Spine", "Spine1", "Spine2", "Neck", "Neck1", "Head", "CovidMask" })
			bone = Child(bone, part, Vector3.zero);
		var target = Child(player, "ThirdPersonCameraTarget", new Vector3(0, 1.6f, 0));
		AddCamera(player, "FirstPersonCamera" + who, new Vector3(0, 1.6f, 0.2f), 0);
		AddCamera(player, "SecondPersonCamera" + who, new Vector3(0, 1.6f, 1.5f), 180);
		AddCamera(player, "ThirdPersonCamera" + who, new Vector3(0, 1.4f, -3), 0)
			.AddComponent<SmoothFollowWithCameraBumperCQ5Crawl>().target = target.transform;
		var suunto = Child(player, "Suunto", new Vector3(0, 1.2f, 0.5f));
		Child(suunto, "Compass", Vector3.zero);
		suunto.SetActive(false);
		return player;
	}

	static GameObject AddCamera(GameObject player, string name, Vector3 localPosition, float yaw)
	{
		var camera = Child(player, name, localPosition);
		camera.tag = "MainCamera";
		camera.transform.localRotation = Quaternion.Euler(0, yaw, 0);
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	static GameObject Block(string name, Vector3 position, Vector3 size)
	{
		var block = new GameObject(name);
		block.transform.position = position;
		block.AddComponent<BoxCollider>().size = size;
		return block;
	}
}
