using UnityEngine;
using System;

[Serializable]
public class CaveNote : MonoBehaviour 
{
	
	bool menuActive1 = false;			// sets default state for menu visibility
	bool menuActive2 = false;
	public float ss;				// scale for gui elements
	public Transform target1;
	public GUISkin customSkin;
	public GUIStyle customGuiStyle;
	public Texture2D backgroundImage;

	public Texture2D image1;
	public int image1Xstart;
	public int image1Ystart;
	public int image1Width;
	public int image1Height;
	public float image1WtoH;
	public string text1;
	public int text1Xstart;
	public int text1Ystart;
	public int text1Width;
	public int text1Height;

	public Texture2D image2;
	public int image2Xstart;
	public int image2Ystart;
	public int image2Width;
	public int image2Height;
	public float image2WtoH;
	public string text2;
	public int text2Xstart;
	public int text2Ystart;
	public int text2Width;
	public int text2Height;

	public Texture2D image3;
	public int image3Xstart;
	public int image3Ystart;
	public int image3Width;
	public int image3Height;
	public float image3WtoH;
	public string text3;
	public int text3Xstart;
	public int text3Ystart;
	public int text3Width;
	public int text3Height;

	public Texture2D image4;
	public int image4Xstart;
	public int image4Ystart;
	public int image4Width;
	public int image4Height;
	public float image4WtoH;
	public string text4;
	public int text4Xstart;
	public int text4Ystart;
	public int text4Width;
	public int text4Height;



	public virtual void Awake ()
	{
		ss = Screen.height/640.0f;	    // 640.0f is virtual screen height
		if (Screen.width/980.0f < ss) 	// 980.0f is virtual screen width, for ajusting for fixed aspect ratio
		ss = Screen.width/980.0f;
	}

	public virtual void OnGUI ()
	{
		// Scale is recomputed on every GUI event, so resizing the window takes effect at once.
		ss = Screen.height/640.0f;	 		// 640.0f is virtual screen height
		if (Screen.width/980.0f < ss) 	 	// 980.0f is virtual screen width, for ajusting for fixed aspect ratio
			ss = Screen.width/980.0f;

		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(ss, ss, 1)); 	// to make gui elements relative screen proportions
		GUI.skin = customSkin;

		if (menuActive1)																						// start menu1
		{
			// The background is 960x600 at (10,20), and its aspect ratio of 1.6 is 960/600.
			GUI.DrawTexture (new Rect(10, 20, 960f, 600f), backgroundImage, ScaleMode.ScaleToFit, true, 1.6f);			// background

			GUI.DrawTexture (new Rect(image1Xstart, image1Ystart, image1Width, image1Height), image1, ScaleMode.ScaleToFit, true, image1WtoH);		// image 1
			GUI.Box (new Rect(text1Xstart, text1Ystart, text1Width, text1Height), text1, customGuiStyle);					// text 1

			GUI.DrawTexture (new Rect(image2Xstart, image2Ystart, image2Width, image2Height), image2, ScaleMode.ScaleToFit, true, image2WtoH);		// image 2
			GUI.Box (new Rect(text2Xstart, text2Ystart, text2Width, text2Height), text2, customGuiStyle);					// text 2

			if (GUI.Button (new Rect(510, 575, 120, 40), "Close"))  													// close button	
			{
				menuActive1 = false;																					// menu1 is now closed
				menuActive2 = false;																					// menu2 is now closed
				// Only these two note names control this object's AudioSource; other notes never
				// touch audio.
				if (target1.name == "cnSRS21p2LecturerWaterOrigin") 			// if the note is the water origin lecture
					gameObject.GetComponent<AudioSource>().Stop();							// the lecture stops when the note is closed
				if (target1.name == "cnTurtleJunctionTarp") 					// if the note is the turtle companion lecture
					gameObject.GetComponent<AudioSource>().Stop();							// the lecture stops when the note is closed
			}

			// Next is hidden only when both text3 and text4 are exactly one space.
			if (text3 != " " || text4 != " ")						// if there is more notes, create a next button
				{
				if (GUI.Button (new Rect(870, 575, 120, 40), "Next"))  	// next button	
				{
					menuActive1 = false;
					menuActive2 = true;
				}
			}

		}// end menu1



		if (menuActive2)						// start menu2
		{
			GUI.DrawTexture (new Rect(10, 20, 960f, 600f), backgroundImage, ScaleMode.ScaleToFit, true, 1.6f);//background

			GUI.DrawTexture (new Rect(image3Xstart, image3Ystart, image3Width, image3Height), image3, ScaleMode.ScaleToFit, true, image3WtoH);		// image 3
			GUI.Box (new Rect(text3Xstart, text3Ystart, text3Width, text3Height), text3, customGuiStyle);					// text 3

			GUI.DrawTexture (new Rect(image4Xstart, image4Ystart, image4Width, image4Height), image4, ScaleMode.ScaleToFit, true, image4WtoH);		// image 4
			GUI.Box (new Rect(text4Xstart, text4Ystart, text4Width, text4Height), text4, customGuiStyle);					// text 4

			if (GUI.Button (new Rect(510, 575, 120, 40), "Close"))  													// close button	
			{
				menuActive1 = false;																					// menus are now closed
				menuActive2 = false;																				
				if (target1.name == "cnSRS21p2LecturerWaterOrigin") 			// if the note is the water origin lecture
					gameObject.GetComponent<AudioSource>().Stop();							// the lecture stops when the note is closed
				if (target1.name == "cnTurtleJunctionTarp") 					// if the note is the turtle companion lecture
					gameObject.GetComponent<AudioSource>().Stop();							// the lecture stops when the note is closed
			}

			// Previous returns to page 1 without stopping any lecture.
			if (GUI.Button (new Rect(20, 575, 160, 40), "Previous"))  			// previous button	
			{
				menuActive1 = true;
				menuActive2 = false;
			}

		}//end menu2
	}

	public virtual void Update()
	{
		RaycastHit hit;
		// The hit must be target1's own transform, so a collider on a child does not count.
		// Camera.main needs a camera tagged MainCamera.
		if (Input.GetMouseButtonDown (0) && Cursor.visible && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.transform == target1) 
		//if user clicks on cave note do x
		{
			// This runs in the frame the button goes down on the note, so holding it does not
			// restart the clip.
			menuActive1 = true;
			if (target1.name == "cnSRS21p2LecturerWaterOrigin") 			// if the note is the water origin lecture
				gameObject.GetComponent<AudioSource>().Play();							// the lecture starts when the note is clicked
			if (target1.name == "cnTurtleJunctionTarp") 					// if the note is the turtle companion lecture
				gameObject.GetComponent<AudioSource>().Play();							// the lecture starts when the note is clicked
		}
	}
}
