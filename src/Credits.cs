/*
 * Shows a credits backdrop, then a team-safety notice, then loads the scene named by sceneToLoad;
 * each Continue press advances one step through the creditsScreen and aloneScreen flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]

public class Credits : MonoBehaviour
{

	public GUISkin customSkin;
	public Texture2D backdrop;

	public string welcome;
	public string sceneToLoad;	// name of scene to load

	/// <summary>
	/// Start resets these to the credits step whatever the Inspector holds.
	/// </summary>
	public bool creditsScreen, aloneScreen;
	bool isLoading;

	float ss;

	/// <summary>
	/// Uses the same fit-to-smaller-axis scale on a 980x640 virtual screen as the control menu;
	/// OnGUI recomputes it on every call.
	/// </summary>
	public virtual void Awake ()
	{
		// for horizontal GUI
		ss = Screen.height / 640.0f;
		if (Screen.width / 980.0f < ss) {
			ss = Screen.width / 980.0f;
		}	
	}

	public virtual void Start ()
	{
		creditsScreen = true;
		aloneScreen = false;
	}

	public virtual void Update ()
	{

	}

	public virtual void OnGUI ()
	{
		// for horizontal GUI
		ss = Screen.height / 640.0f;
		if (Screen.width / 980.0f < ss) {
			ss = Screen.width / 980.0f;
		}	

		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, 
			new Vector3(ss, ss, 1));

		GUI.skin = customSkin;

		if (creditsScreen) {
			GUI.DrawTexture (new Rect(10, 0, 960, 600), backdrop, ScaleMode.ScaleToFit, true, 1.39f);
			GUI.Label (new Rect(200,640,620,300), "(Turn phone sideways for bigger view.)");
			if (GUI.Button (new Rect(400, 605, 200, 40), "Continue")) {
				creditsScreen = false;
				aloneScreen = true;
			}		
		}

		if (aloneScreen) {
			GUI.Box (new Rect(100, 100, 800, 300), "Never cave alone!\n\n Always " +
				"have two or more cavers on your team.  \n\nIn this simulation, " +
				"the other cavers \nare out of sight, but nearby.");
			if (GUI.Button (new Rect(400, 600, 200, 40), "Continue")) {
				// isLoading keeps the Loading label drawn on later GUI events until the new scene
				// replaces this one.
				isLoading = true;
				SceneManager.LoadScene (sceneToLoad);
			}		

		}

		if (isLoading) {
			GUI.Label (new Rect(420,480,350,50), "Loading...");
		}
	}
} 
