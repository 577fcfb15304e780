/*
 * Holds game-wide settings and progress flags as static fields, so every script reads and writes
 * one shared copy no matter how many Vault components exist. Unity does not serialize static
 * fields, so these values live only for the running session and are not stored with a scene or
 * prefab. Any script can read or write them directly. The one behaviour is Update, which copies
 * the player count from Vault2 each frame while a Vault component is active.
 */
using UnityEngine;

[System.Serializable]
public class Vault : MonoBehaviour
{
//*****PERSISTENT VARIABLES*****
    public static string player1Name = "CarlPrefab";

    public static string cameraView = "third";
    /// <summary>
    /// Update overwrites this every frame with Vault2's value while a Vault is enabled, so a value
    /// written here directly lasts at most until the next frame.
    /// </summary>
    public static int numberOfPlayers = 1;
    public static string venue = "BLM";
    public static string venue2 = "";
    public static string platform = "mobile";
    public static bool loadedSavedProgress = false;
    /// <summary>
    /// Scene name used as the starting point when no other scene has been recorded.
    /// </summary>
    public static string savedScene = "Entrance";

    public static float timeOfLastMotion;
    public static float restartTime;
    /// <summary>
    /// The only one of these three timing values with a nonzero default; the other two start at 0.
    /// </summary>
    public static float idleTimeToExitProgram = 60f;
//barriers
    public static bool raiseBarrier20Steps;
    public static bool raiseBarrierStarryNight;
    public static bool raiseBarrierPlungePool;
    public static bool raiseBarrierIndependenceHall;
    public static bool raiseBarrierTheSidewalk;
    public static bool raiseBarrierCrawlFromHell;
    public static bool raiseBarrierFloatingIslandsEnd;
    public static bool raiseBarrierFingerLake;
//access codes    
    public static bool accessUnlimited;
    public static string accessUnlimitedPassword = "<ACCESS_UNLIMITED_PASSWORD>";
    public static bool accessEntranceSection;
    public static bool accessMainCorridorSection;
    public static bool accessDecorationPassageSection;
    public static bool accessSnowyRiverNorthSection;
    public static bool accessTurtleJunctionSection;
    public static bool accessFloatingIslandsSection;
    public static bool accessFrostyCanyonSection;
    public static bool accessMidnightJunctionSection;
    public static bool accessBunkhouseSection = true;

//*****TRANSIENT VARIABLES*****

//access codes    

    public static bool accessBunkhouse;
    public static bool accessRamada;
    public static bool accessEntrance;
    public static bool accessMainGate;
    public static bool accessWashtubRoom;
    public static bool accessCircleRoom;
    public static bool accessBridalChamber;
    public static bool accessDevilsBackbone;
    public static bool access20Steps;
    public static bool accessInscriptionRock;
    public static bool accessConradsBranch;
    public static bool accessSewerPipeLanding;
    public static bool accessSnowflakeJunction;
    public static bool accessFoolsDeadEnd;
    public static bool accessRoaringHillGate;
    public static bool accessCrystalCrawlWest;
    public static bool accessHellHoleNarrows;
    public static bool accessTwinPoolsRoom;
    public static bool accessWheelerHall;
    public static bool accessLunchRoom;
    public static bool accessTrophyRoom;
    public static bool accessLakeRoom;
    public static bool accessThreeWayHill;
    public static bool accessCrystalCreek;
    public static bool accessTulipGarden;
    public static bool accessSnowyRapids;
    public static bool accessMetroOverlook;
    public static bool accessSaguaroDome;
    public static bool accessWindowsPassage;
    public static bool accessStarryNight; 
    public static bool accessDSPortalTop;
    public static bool accessDSPortalBottom;
    public static bool accessTurtleJunction;
    public static bool accessPlungePool;
    public static bool accessIndependenceHall;
    public static bool accessTheSidewalk;
    public static bool accessCrawlFromHell;
    public static bool accessReturnToSnowyRiverRoom;
    public static bool accessFloatingIslandsDuo;
    public static bool accessFloatingIslandsEnd;
    public static bool accessPebbleBeach;
    public static bool accessFrostyCanyon;
    public static bool accessFingerLake;
    public static bool accessMidnightJunction;
    public static bool accessHarmonyHall;
    public static bool accessLaCulebra;
 //notes   
    public static int numberCaveNotesSnowyRiverNorth;
    public static int numberCaveNotesTurtleJunction;
    public static int numberCaveNotesFloatingIslands;
    public static int numberCaveNotesFrostyCanyon;
    public static int numberCaveNotesMidnightJunction;
    /// <summary>
    /// Starts false.
    /// </summary>
    public static bool caveNoteOpen;
//lighting        

    public static bool lightsOnEntrance = true;
    public static bool lightsOnMainCorridor;
    public static bool lightsOnDecorationPassage;
    public static bool lightsOnSnowyRiverNorth;
    public static bool lightsOnTurtleJunction = true;
    public static bool lightsOnFloatingIslands;
    public static bool lightsOnFrostyCanyon;
    public static bool lightsOnMidnightJunction;

	/// <summary>
	/// Crawl, overlook and tight-spot zones each use the same three flags for entering, being
	/// inside and exiting.
	/// </summary>
	public static bool inCrawlZone;
    public static bool enteringCrawlZone;
    public static bool exitingCrawlZone;
    /// <summary>
    /// Camera defaults: 60 field of view, 0.4 near plane and 600 far plane; the near value must
    /// stay positive and below the far value for a valid Unity projection.
    /// </summary>
    public static float fieldOfView = 60f;
    public static float nearClipPlane = 0.4f;
    public static float farClipPlane = 600f;
    public static bool compassActivated;

    public static bool inOverlookZone;
    public static bool enteringOverlookZone;
    public static bool exitingOverlookZone;

    public static bool enteringTightSpot;
	public static bool exitingTightSpot;
	public static bool inTightSpot;

    public static bool justChangedPose;

    public static bool justTriggeredSceneChanger;
    public static bool justLeftEntrance;
    public static bool justLeftMainCorridor;
    public static bool justLeftDecorationPassage;
    /// <summary>
    /// Unassigned, this is Vector3.zero.
    /// </summary>
    public static Vector3 destinationPosition;
    /// <summary>
    /// Unassigned, this is a quaternion with all four components zero, not the identity rotation,
    /// so it should be set before use.
    /// </summary>
    public static Quaternion destinationRotation;
    /// <summary>
    /// Starts at -2.2, while the limit below starts at 0.
    /// </summary>
    public static float waterLevelGoal = -2.2f;
	public static float waterLevelLimit;

    /// <summary>
    /// Empty and virtual, so a subclass can override it and Unity calls the override.
    /// </summary>
    public virtual void Awake ()
    {
    }
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Copies Vault2's player count every frame.
        numberOfPlayers = Vault2.numberOfPlayers;


    }

}
