/*
 * Shows a quiz over a background image when the player left-clicks the target1 object, and records
 * each pass in static flags on Vault. Update casts a ray from the main camera through the mouse. A
 * hit on target1 sets menuActive0, disables three control components on the Player-tagged object
 * and clears menusAndControlSwitch; while that switch is true, Update re-enables those components
 * every frame. OnGUI draws in a 980 by 640 layout scaled by ss and picks one of eleven question
 * sets by target1's name. Each option button stores its own power of two, so the Submit sum shows
 * exactly which options were picked, and a sum equal to the exam's constant sets its Vault flag.
 */
using UnityEngine;
using System.Linq;
using System;

/// <summary>
/// Each component runs one exam, because the question set, the pass sum and the Vault flag it
/// writes all follow from target1's name; the answer fields are per instance, while the Vault flags
/// are shared through the class.
/// </summary>
[System.Serializable]

public class Exam : MonoBehaviour
{
/// <summary>
/// Drawn first whenever the exam is open, behind every box and button, into a 960 by 600 rect of
/// the scaled layout.
/// </summary>
public Texture2D backgroundImage;
/// <summary>
/// The object whose click opens the exam: Update compares the raycast hit's transform with it, and
/// OnGUI compares its name with eleven exam names. With target1 unset, the comparison in Update
/// never succeeds, so the menu never opens. With a name that matches none of the eleven, only the
/// background, Exit Exam, Reset and any selection markers are drawn.
/// </summary>
public Transform target1;
public Texture2D controlTexture;
/// <summary>
/// Assigned to GUI.skin at the start of every OnGUI call, so every box and button of the exam is
/// drawn with this skin.
/// </summary>
public GUISkin customSkin;

/// <summary>
/// Uniform GUI scale: the smaller of Screen.height/640 and Screen.width/980, so the whole 980 by
/// 640 layout fits without stretching. At 1920x1080 the ratios are 1.6875 and about 1.959, so ss is
/// 1.6875 and height limits. At 1280x1024 they are 1.6 and about 1.306, so width limits.
/// </summary>
private float ss;
/// <summary>
/// Set once in Start from the Player tag. Update reads it every frame to switch its locomotion,
/// controls-menu and MapPad components on or off, so a missing Player object or component makes
/// those lines throw.
/// </summary>
private GameObject player;    
private GameObject hips;
private GameObject thirdPersonCamera;
/// <summary>
/// True while the exam is on screen. Only Update's raycast sets it; Exit Exam or a passing Submit
/// in the auto-closing exams clears it.
/// </summary>
private bool menuActive0 = false;
    /// <summary>
    /// While true, Update re-enables the player's controls on every frame. It stays false for as
    /// long as the exam is open, which keeps those controls off. It starts true so controls work
    /// from the first frame.
    /// </summary>
    private bool menusAndControlSwitch = true;
/// <summary>
/// answerN holds 0 while option N is unpicked, or 2 to the power N once picked: answer1 is 2 and
/// answer13 is 8192. Because the values are distinct powers of two, their sum is unique for each
/// set of picks. Clicking an option twice sets the same value rather than adding it again. Only
/// Reset, Exit Exam or a failed Submit clear them; a single option cannot be unpicked.
/// </summary>
private int answer1;
private int answer2;
private int answer3;
private int answer4;
private int answer5;
private int answer6;
private int answer7;
private int answer8;
private int answer9;
private int answer10;
private int answer11;
private int answer12;
private int answer13;
/// <summary>
/// Sum of the answers at the last Submit, kept across frames so OnGUI can keep drawing the result
/// message. Zero means no message; the largest possible value, with all thirteen picked, is 16382.
/// </summary>
private int answersum;

    /// <summary>
    /// Computes ss before the first OnGUI call; Update repeats the same computation every frame so
    /// resolution changes are followed.
    /// </summary>
    public virtual void Awake ()
    {
        ss = Screen.height/640f;
        if(Screen.width/980f < ss)
        {
            ss = Screen.width/980f;
        }
    }

    // Start is called before the first frame update
    public virtual void Start()
    {
        // FindWithTag returns null when no active object carries the Player tag, and Update then
        // throws when it reaches player.
        player = GameObject.FindWithTag("Player");
        // All options start unpicked, so no selection markers show the first time the exam opens.
        answer1 = 0;
        answer2 = 0;
        answer3 = 0;
        answer4 = 0;
        answer5 = 0;
        answer6 = 0;
        answer7 = 0;
        answer8 = 0;
        answer9 = 0;
        answer10 = 0;
        answer11 = 0;
        answer12 = 0;
        answer13 = 0;
    }

    
//  OnGUI() draws screen based menus during Update()
    public virtual void OnGUI()
{
    
    // Every rect below is written in the 980 by 640 layout, and this matrix multiplies positions
    // and sizes by ss. With ss at 1.6875, the Exit Exam button at x 740 is drawn from screen x
    // 1248.75. OnGUI runs once per GUI event, several times a frame, and each run sets the matrix
    // again before drawing.
    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ss, ss, 1));
    GUI.skin = customSkin;
    
    // When the exam is closed nothing is drawn, so the rest of OnGUI costs only this check.
    if(menuActive0 == true)  // one menu at a time possible
    {
        // An imageAspect of 1.6 equals 960/600, the rect's own aspect, so ScaleToFit fills the
        // whole rect; the true argument draws the texture with alpha blending.
        GUI.DrawTexture(new Rect(10,20,960,600), backgroundImage, ScaleMode.ScaleToFit, true, 1.6f);
        // Exit Exam clears every pick, the result and menuActive0, and sets menusAndControlSwitch
        // so the next Update turns the player's controls back on. Vault flags are left unchanged,
        // so a passed exam stays passed after leaving.
        if(GUI.Button(new Rect(740,480,180,40),"Exit Exam"))
            {
                answer1 = 0;
                answer2 = 0;
                answer3 = 0;
                answer4 = 0;
                answer5 = 0;
                answer6 = 0;
                answer7 = 0;
                answer8 = 0;
                answer9 = 0;
                answer10 = 0;
                answer11 = 0;
                answer12 = 0;
                answer13 = 0;
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
        // Reset clears the picks and answersum but keeps the exam open. Zeroing answersum also
        // removes the Correct or Wrong message drawn further down. Vault flags are not touched.
        if(GUI.Button(new Rect(560,480,180,40),"Reset"))
            {
                answer1 = 0;
                answer2 = 0;
                answer3 = 0;
                answer4 = 0;
                answer5 = 0;
                answer6 = 0;
                answer7 = 0;
                answer8 = 0;
                answer9 = 0;
                answer10 = 0;
                answer11 = 0;
                answer12 = 0;
                answer13 = 0;
                answersum = 0;
            }
        // Each picked option draws an empty box at a fixed rect before the exam's buttons, so a
        // button placed at that same rect draws over it and appears marked. These rects follow the
        // Entrance exam's layout: a left column at x 115, a right column at x 535, and True and
        // False at y 535.
        if(answer1 != 0)
        {
            GUI.Box(new Rect(115,190,290,25),"");
        }
        if(answer2 != 0)
        {
            GUI.Box(new Rect(115,230,290,25),"");
        }
        if(answer3 != 0)
        {
            GUI.Box(new Rect(115,270,290,25),"");
        }
        if(answer4 != 0)
        {
            GUI.Box(new Rect(115,310,290,25),"");
        }
        if(answer5 != 0)
        {
            GUI.Box(new Rect(115,350,290,25),"");
        }
        if(answer6 != 0)
        {
            GUI.Box(new Rect(115,390,290,25),"");
        }
        if(answer7 != 0)
        {
            GUI.Box(new Rect(535,140,410,25),"");
        }
        if(answer8 != 0)
        {
            GUI.Box(new Rect(535,180,410,25),"");
        }
        if(answer9 != 0)
        {
            GUI.Box(new Rect(535,220,410,25),"");
        }
        if(answer10 != 0)
        {
            GUI.Box(new Rect(535,260,410,25),"");
        }
        if(answer11 != 0)
        {
            GUI.Box(new Rect(535,300,410,25),"");
        }
        if(answer12 != 0)
        {
            GUI.Box(new Rect(190,535,60,25),"");
        }
        if(answer13 != 0)
        {
            GUI.Box(new Rect(270,535,60,25),"");
        }

        // Entrance exam. Its pass sum 6738 is 2+16+64+512+2048+4096, so exactly answer1, answer4,
        // answer6, answer9, answer11 and answer12 must be picked; any extra or missing pick
        // changes the total.
        if(target1.name == "ExamEntrance")
        {
            GUI.Box(new Rect(65,50,380,30),"Entrance Exam");
            GUI.Box(new Rect(65,100,380,70),"What items must you have \nto enter Fort Stanton Cave? \nClick on the best three answers.");
            if(GUI.Button(new Rect(115,190,290,25),"Three sources of light"))
            {
                // Assigns rather than adds, so a second click on the same option leaves answer1 at
                // 2.
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"Sturdy bag for collecting crystals"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"Rock hammer"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"Helmet"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"Two pairs of knee pads"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Cave permit from BLM"))
            {
                answer6 = 64;
            }
            // The right column's five options fill answer7 to answer11, worth 128 up to 2048.
            GUI.Box(new Rect(530,50,420,70),"What are acceptable White Nose Syndrome \ndecontamination methods? \nClick on best two answers.");
            if(GUI.Button(new Rect(535,140,410,25),"Thorough scrubbing with Bon Ami"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Direct sunlight for at least 120 minutes"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Submersion in 131 F water for at least 20 minutes"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Washing with Tide Extra Brite and complete rinse"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"Spray with Lysol for boots and lights"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"www.caves.org is a good source to learn\nabout proper caving techniques");
            // Picking both True and False adds 4096 and 8192. No pass sum among the eleven exams
            // reaches 12288, so that combination always fails.
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            // GUI.Button returns true only in the event pass that handles the click, so the sum
            // and the Vault update run once per Submit click.
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                // Because each field is 0 or a distinct power of two, this addition works like a
                // bitwise OR. For example, picking only Three sources of light and Helmet gives
                // 2+16 = 18.
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                // Writes the submitted total to the Unity console through MonoBehaviour.print.
                print(answersum);
                if(answersum == 6738)
                {
                    // The flag is a static field on Vault, so every Exam instance sees it. A later
                    // failed Submit of this exam, even after leaving and reopening, sets it false
                    // again.
                    Vault.accessEntranceSection = true;
                }
                else
                {
                    // A failed Submit clears every pick but leaves answersum at the wrong total.
                    // That keeps the check below drawing Wrong on every pass until Reset, Exit
                    // Exam or another Submit. Submitting with nothing picked gives 0, so the flags
                    // are cleared but no lasting Wrong appears.
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    // Failing the entrance exam also clears the main corridor and Turtle Junction
                    // flags, not only its own.
                    Vault.accessEntranceSection = false;
                    Vault.accessMainCorridorSection = false;
                    Vault.accessTurtleJunctionSection = false;
                    // Drawn only in the single pass that handled the click; the lasting message
                    // comes from the check that follows.
                    GUI.Box(new Rect(550,430,380,30),"Wrong!");
                }
            }
            // Runs on every pass, repaints included, so the result stays visible between clicks.
            // On a pass the menu stays open with answersum at 6738 until Exit Exam or Reset.
            if(answersum == 6738)
            {
                // Fifty pixels high so the two-line message fits.
                GUI.Box(new Rect(550,430,380,50),"Correct!  Exit exam, open fence gate, \nand click on Teleporter.");
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Main Gate exam. Its pass sum 5172 is 4+16+32+1024+4096, meaning answer2, answer4,
        // answer5, answer10 and answer12. As with the entrance exam, a pass leaves the menu open
        // with the Correct message.
        if(target1.name == "ExamMainGate")
        {
            GUI.Box(new Rect(65,50,380,30),"Main Gate Exam");
            GUI.Box(new Rect(65,100,380,70),"What bat species are \n found in Fort Stanton Cave? \nClick on the best three answers.");
            if(GUI.Button(new Rect(115,190,290,25),"Gray Myotis"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"Townsend's Big-Eared Bat"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"Rafineques's Big-Eared Bat"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"Fringed Myotis"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"Western Small-Footed Bat"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Keen's Myotis"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What is the estimated annual value \nof bats to agriculture \nby eating insects in North America?.");
            if(GUI.Button(new Rect(535,140,410,25),"$1,000,000"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"30,000,000"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"$200,000,000"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"$4,000,000,000"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"$20,000,000,000"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"Bats eat flying insects such as \nmoths, beetles, and grasshoppers.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                // Same check as the entrance exam against this exam's own sum; failure clears only
                // accessMainGate among the Vault flags.
                if(answersum == 5172)
                {
                    Vault.accessMainGate = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.accessMainGate = false;
                    GUI.Box(new Rect(550,430,380,30),"Wrong!");
                }
            }
            if(answersum == 5172)
            {
                // Stays up, with the menu still open, until Exit Exam or Reset sets answersum back
                // to 0.
                GUI.Box(new Rect(550,430,380,50),"Correct!  Exit exam and click on the gate.");
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Roaring Hill exam. Its pass sum 5174 is 5172 plus 2, so it needs answer1, answer2,
        // answer4, answer5, answer10 and answer12.
        if(target1.name == "ExamRoaringHillGate")
        {
            GUI.Box(new Rect(65,50,380,30),"Roaring Hill Gate Exam");
            GUI.Box(new Rect(65,100,380,70),"What cave formations can be found \nin Fort Stanton Cave?\nClick on all correct answers.");
            if(GUI.Button(new Rect(115,190,290,25),"Soda Straws"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"Flowstone"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"Lava Stalactites"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"Stalagmites"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"Popcorn"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Candy Canes"))
            {
                answer6 = 64;
            }
            // Only one right-column option is in this exam's pass sum: answer10, worth 1024.
            GUI.Box(new Rect(530,50,420,70),"How was Fort Stanton Cave formed? \n \nClick on the best answer.");
            if(GUI.Button(new Rect(535,140,410,25),"Ocean wave action on an ancient cliff"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Lava flowing under a crust"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Water flowing in an ancient glacier"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Water dissolving limestone."))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"Wind eroding sandstone."))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"Can cave passages, \nform under water?");
            if(GUI.Button(new Rect(190,535,60,25),"Yes"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"No"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 5174)
                {
                    Vault.accessRoaringHillGate = true;
                    // Drawn only in the click's pass; the check below closes the exam in that same
                    // pass.
                    GUI.Box(new Rect(550,430,380,50),"Correct!  Exit exam and click on the gate.");
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.accessRoaringHillGate = false;
                }
            }
            // Unlike the first two exams, a pass closes the exam at once. It clears menuActive0
            // and answersum and sets the switch, so the next Update restores controls. The picks
            // themselves stay set, so their markers show again if the exam is reopened.
            if(answersum == 5174)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // 20 Steps exam. Its pass sum 4648 is 8+32+512+4096, meaning answer3, answer5, answer9 and
        // answer12.
        if(target1.name == "Exam20Steps")
        {
            GUI.Box(new Rect(65,50,380,30),"20 Steps Exam");
            GUI.Box(new Rect(65,100,380,70),"What are the compass bearings of Main \nCorridor and Russell's Crawl into the cave?\nClick on the best two answers.");
            if(GUI.Button(new Rect(115,190,290,25),"180 degrees"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"330 degrees"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"0 degrees"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"270 degrees"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"80 degrees"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"300 degrees"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"Who made the first published map \nof Fort Stanton Cave? \nClick on the best answer.");
            if(GUI.Button(new Rect(535,140,410,25),"Captain Conrad"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Davey Crockett"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Lieutenant Morrison"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Lee Skinner"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"John Corcoran"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"When the Main Corridor floods, \nwhich way does the water flow?");
            if(GUI.Button(new Rect(190,535,60,25),"East"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"West"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                // On a match the flag is set, and the check below closes the exam in the same
                // pass.
                if(answersum == 4648)
                {
                    Vault.raiseBarrier20Steps = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrier20Steps = false;
                }
            }
            if(answersum == 4648)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Starry Night exam, drawn without a title box; its question box at (5,0) is 500 by 130.
        // Its pass sum 6408 is 8+256+2048+4096, meaning answer3, answer8, answer11 and answer12.
        if(target1.name == "ExamStarryNight")
        {
            GUI.Box(new Rect(5,0,500,130),"What is the black material \non the cave walls?");
            if(GUI.Button(new Rect(115,190,290,25),"Charcoal deposits from floods"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"Washed in fungus"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"Manganese from rock-eating microorganisms"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"Smoke from cane torches"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"Tar seeping from a rock layer above it"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Pictographs"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What are the characteristics of \nShowy River water flow? \nClick on the two best answers.");
            if(GUI.Button(new Rect(535,140,410,25),"It rises in about 7 hours after a major rainstorm"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"It rises in about 80 hours after a major rainstorm"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"It contains 3 different species of blind cave fish"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"It contains 7 different species of blind cave fish"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"It is very clear, indicating some sort of filtering"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"Snowy River has a north-south extent\nas great as the Mammoth-Flint Ridge complex.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 6408)
                {
                    Vault.raiseBarrierStarryNight = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierStarryNight = false;
                }
            }
            if(answersum == 6408)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Plunge Pool exam, with a layout of its own: 35-high buttons spaced 60 apart from y 90,
        // True and False at y 590, and Submit at (560,420). Its pass sum 5156 is 4+32+1024+4096,
        // meaning answer2, answer5, answer10 and answer12.
        if(target1.name == "ExamPlungePool")
        {
            GUI.Box(new Rect(5,0,500,130),"What two radioisotopes are \nused to date Snowy River?");
            if(GUI.Button(new Rect(115,90,290,35),"Iodine-125"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,150,290,35),"Uranium-234"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,210,290,35),"Strontium-90"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,270,290,35),"Americium-241"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,330,290,35),"Thorium-230"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,35),"Manganese-54"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,0,420,130),"What type of bedrock is \nSnowy River within?");
            if(GUI.Button(new Rect(535,90,410,35),"Salado Halite"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,150,410,35),"Yates Sandstone"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,210,410,35),"Sandia Granite"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,270,410,35),"San Andres Limestone"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,330,410,35),"Yeso Siltstone"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(5,450,500,130),"Snowy River and Fort Stanton \nCave are in a National \nConservation Area.");
            if(GUI.Button(new Rect(90,590,200,35),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(300,590,200,35),"False"))
            {
                answer13 = 8192;
            }
        
            // This Submit is 200 by 35, larger than the 80 by 25 button the other exams use.
            if(GUI.Button(new Rect(560,420,200,35),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 5156)
                {
                    Vault.raiseBarrierPlungePool = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierPlungePool = false;
                }
            }
            // Closing also sets menusAndControlSwitch, so Update turns the player's controls
            // back on in the following frames.
            if(answersum == 5156)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                // Placed at (560,560), below this exam's lower Submit button.
                GUI.Box(new Rect(560,560,180,50),"Wrong!");
            }
        }

        // Independence Hall exam. Its pass sum 4612 is 4+512+4096, meaning answer2, answer9 and
        // answer12.
        if(target1.name == "ExamIndependenceHall")
        {
            GUI.Box(new Rect(65,50,380,30),"Independence Hall Exam");
            GUI.Box(new Rect(65,100,380,70),"How old is the Snowy River calcite floor? \nClick on the best answer.");
            if(GUI.Button(new Rect(115,190,290,25),"180 years"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"800 years"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"5000 years"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"32,400 years"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"About 100,000 years"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Over 400,000 years"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What is the black material on the \nceiling of Starless Night crawl? \nClick on the best answer.");
            if(GUI.Button(new Rect(535,140,410,25),"Floating charcoal deposits from floods"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Fungus from washed in vegetation"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Manganese from rock-eating microorganisms"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Smoke from cane torches"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"Tar seeping from a rock layer above it"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"Snowy River has a north-south extent\nas great as the Mammoth-Flint Ridge complex.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 4612)
                {
                    Vault.raiseBarrierIndependenceHall = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierIndependenceHall = false;
                }
            }
            if(answersum == 4612)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // The Sidewalk exam, with its left column widened to 350 at x 85. Its pass sum 9224 is
        // 8+1024+8192, the first one here that needs answer13 rather than answer12; the full set
        // is answer3, answer10 and answer13.
        if(target1.name == "ExamTheSidewalk")
        {
            GUI.Box(new Rect(65,50,380,30),"The Sidewalk Exam");
            GUI.Box(new Rect(65,100,380,70),"If you knock manganese or mud \nonto Snowy River,what should you do?  \nClick on the best answer.");
            if(GUI.Button(new Rect(85,190,350,25),"Leave it; the next flood will remove it"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(85,230,350,25),"Leave it and clean it up on the return trip"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(85,270,350,25),"Clean it immediately with water and a rag"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(85,310,350,25),"Use a matching piece of calcite to cover it"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(85,350,350,25),"Flag it with orange flagging tape"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(85,390,350,25),"Flag it with red flagging tape"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What should be done with \nwaste material or food? \nClick on the best answer.");
            if(GUI.Button(new Rect(535,140,410,25),"Hide it under a rock for the cave crickets"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Bury it in the mud by the river bank"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Burn it, if feasible"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Put it in your pack and take it out of the cave"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"Place it on a rock to attract insects for the bats"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"It is OK to enter Snowy River with muddy \n shoes if that section already has footprints.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 9224)
                {
                    Vault.raiseBarrierTheSidewalk = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierTheSidewalk = false;
                }
            }
            if(answersum == 9224)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Crawl From Hell exam, with its left column 360 wide at x 75. Its pass sum 8722 is
        // 2+16+512+8192, meaning answer1, answer4, answer9 and answer13.
        if(target1.name == "ExamCrawlFromHell")
        {
            GUI.Box(new Rect(65,50,380,30),"Crawl From Hell Exam");
            GUI.Box(new Rect(65,100,380,70),"Why must you not touch formations \nin a cave?\nClick on the two best answers.");
            if(GUI.Button(new Rect(75,190,360,25),"Some are fragile and can easily break"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(75,230,360,25),"They cause WNS in humans"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(75,270,360,25),"They are sharp and can cut you"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(75,310,360,25),"Your skin oil or dirt will inhibit future growth"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(75,350,360,25),"They are not very sturdy hand holds"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(75,390,360,25),"They will get your gloves wet and cold"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What is the white band on the bottom \n portion of boulders in the river? \nClick on the best answer.");
            if(GUI.Button(new Rect(535,140,410,25),"Alkaline mud from the last flood"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"Gypsum extruded from the rock in low-pH water"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"Calcite deposits from the river when it floods"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"Pollutants from surface sinkholes upstream"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"A thin coating of bat guano"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"There are several small bat colonies \nalong Snowy River.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 8722)
                {
                    Vault.raiseBarrierCrawlFromHell = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierCrawlFromHell = false;
                }
            }
            if(answersum == 8722)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Floating Islands End exam. Its pass sum 10512 is 16+256+2048+8192, meaning answer4,
        // answer8, answer11 and answer13; it is the largest pass sum of the eleven.
        if(target1.name == "ExamFloatingIslandsEnd")
        {
            GUI.Box(new Rect(65,50,380,30),"Floating Islands End");
            GUI.Box(new Rect(65,100,380,70),"What are the stars of Starry Night \nceiling made of?\nClick on the best answer.");
            if(GUI.Button(new Rect(115,190,290,25),"Calcite Starbursts"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(115,230,290,25),"Dogtooth Stars"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(115,270,290,25),"Crinoid Head Fossils"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(115,310,290,25),"Gypsum Stars"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(115,350,290,25),"Hydromagnesite Stars"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(115,390,290,25),"Montmorillonite Stars"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What are the characteristics of \nShowy River water flow? \nClick on the two best answers.");
            if(GUI.Button(new Rect(535,140,410,25),"It rises in about 7 hours after a major rainstorm"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"It rises in about 80 hours after a major rainstorm"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"It contains 3 different species of blind cave fish"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"It contains 7 different species of blind cave fish"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"It is very clear, indicating some sort of filtering"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"There are no stalactites between \nStarry Night and Turtle Junction.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 10512)
                {
                    Vault.raiseBarrierFloatingIslandsEnd = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierFloatingIslandsEnd = false;
                }
            }
            if(answersum == 10512)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                GUI.Box(new Rect(550,430,380,30),"Wrong!");
            }
        }

        // Finger Lake exam, with its left column 360 wide at x 75. Its pass sum 6688 is
        // 32+512+2048+4096, meaning answer5, answer9, answer11 and answer12.
        if(target1.name == "ExamFingerLake")
        {
            GUI.Box(new Rect(65,50,380,30),"Finger Lake");
            GUI.Box(new Rect(65,100,380,70),"How are cave fingers formed? \nClick on the best answer.");
            if(GUI.Button(new Rect(75,190,360,25),"Calcite deposits on a stick in a debris pile"))
            {
                answer1 = 2;
            }
            if(GUI.Button(new Rect(75,230,360,25),"Water dripping from the ceiling"))
            {
                answer2 = 4;
            }
            if(GUI.Button(new Rect(75,270,360,25),"Water splashing onto the floor"))
            {
                answer3 = 8;
            }
            if(GUI.Button(new Rect(75,310,360,25),"A careless caver with a sharp knife"))
            {
                answer4 = 16;
            }
            if(GUI.Button(new Rect(75,350,360,25),"Calcite deposits on a microbial thread"))
            {
                answer5 = 32;
            }
            if(GUI.Button(new Rect(75,390,360,25),"From mud splashing around falling drops"))
            {
                answer6 = 64;
            }
            GUI.Box(new Rect(530,50,420,70),"What are two features of the\nsmall pool in Frosty Canyon? \nClick on the two best answers.");
            if(GUI.Button(new Rect(535,140,410,25),"Full of small blind cave fish"))
            {
                answer7 = 128;
            }
            if(GUI.Button(new Rect(535,180,410,25),"It is very muddy"))
            {
                answer8 = 256;
            }
            if(GUI.Button(new Rect(535,220,410,25),"First water south of Turtle Junction"))
            {
                answer9 = 512;
            }
            if(GUI.Button(new Rect(535,260,410,25),"It is over 8 feet deep"))
            {
                answer10 = 1024;
            }
            if(GUI.Button(new Rect(535,300,410,25),"Reddish orange flowstone"))
            {
                answer11 = 2048;
            }
            GUI.Box(new Rect(40,450,420,70),"Calcite cave formations \ncan form under water.");
            if(GUI.Button(new Rect(190,535,60,25),"True"))
            {
                answer12 = 4096;
            }
            if(GUI.Button(new Rect(270,535,60,25),"False"))
            {
                answer13 = 8192;
            }
        
            if(GUI.Button(new Rect(590,390,80,25),"Submit"))
            {
                answersum = answer1 + answer2 + answer3 + answer4 + answer5 + answer6 +
                    answer7 + answer8 + answer9 + answer10 + answer11 + answer12 + answer13;
                print(answersum);
                if(answersum == 6688)
                {
                    Vault.raiseBarrierFingerLake = true;
                }
                else
                {
                    answer1 = 0;
                    answer2 = 0;
                    answer3 = 0;
                    answer4 = 0;
                    answer5 = 0;
                    answer6 = 0;
                    answer7 = 0;
                    answer8 = 0;
                    answer9 = 0;
                    answer10 = 0;
                    answer11 = 0;
                    answer12 = 0;
                    answer13 = 0;
                    Vault.raiseBarrierFingerLake = false;
                }
            }
            if(answersum == 6688)
            {
                menuActive0 = false;
                answersum = 0;
                menusAndControlSwitch = true;
            }
            else if(answersum > 0)
            {
                // The only Wrong box that is 440 wide and 40 high.
                GUI.Box(new Rect(550,430,440,40),"Wrong!");
            }
        }
        // end of target1 menu
    }
}		// void OnGUI()
	
    // Update is called once per frame
    public virtual void Update()
    {
        // Recomputed every frame so a change of window size or resolution rescales the GUI in the
        // next OnGUI.
        ss = Screen.height/640f;
        if(Screen.width/980f < ss)
        {
            ss = Screen.width/980f;
        }

//  Switch manages menus and control.  Switch allows navigation through any one menu loop
//  without consequences of other scripts.  For example, if the GUI.DrawTexture menu is displayed with
//  GUI.Button selections in it, the menu itself needs to turn off all other control function GUIs.

// After menus allow the player back into the scene, turn controls back on.
// Important - control functions must be turned off during entire menu routine.
// Example - button selections made with control (clicking the mouse) during a menu (nul menu control) cause
// unintended motion.
        if(menusAndControlSwitch == true)
        {
            // Runs on every frame while the switch is true, not only on the frame the exam closes.
            // Each of these GetComponent calls must find its component, or the line throws.
            player.GetComponent<StandardLocomotionControlScriptCQ5CrawlRigBdy>().enabled = true;
            player.GetComponent<ControlsMenuGUISR>().enabled = true;
            player.GetComponent<MapPad>().enabled = true;
        }


//  if mouse button clicked on target1, open the exam menu and turn controls off
//  RaycastHit variable "hit" needed to invoke Raycast of Input.mousePosition

        RaycastHit hit;
        // The && chain short-circuits, so the ray is cast only while the left button is held and
        // the cursor is visible; Camera.main must exist to build it. GetMouseButton stays true
        // while the button is held, so this block repeats on each such frame. The repeats are
        // harmless because they only set the same values again.
        if(Input.GetMouseButton(0)&&Cursor.visible&&Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)&&hit.transform == target1)
        {
            // Update enables the controls above before this runs, so on the opening frame they end
            // up disabled. Clearing the switch stops the re-enabling from the next frame on.
            menuActive0 = true;
            player.GetComponent<StandardLocomotionControlScriptCQ5CrawlRigBdy>().enabled = false;
            player.GetComponent<ControlsMenuGUISR>().enabled = false;
            player.GetComponent<MapPad>().enabled = false;
            menusAndControlSwitch = false;
        }

    }	// void Update()


}	// public class Exam : MonoBehaviour
