using UnityEngine;

/// <summary>
/// The player's pose and ladder state, shared by the crawl locomotion scripts and the cameras that
/// follow the pose. Static, so it outlives scene loads.
/// </summary>
[System.Serializable]
public class Vault3 : MonoBehaviour
{
	public static int pose = 3;				// 0 prone, 1 crawl, 2 crouch, 3 upright
	public static bool justChangedPose;		// set on a pose change, cleared once the cameras follow it
	public static bool inLadderZone;		// forward input lifts the player while set
	public static float ladderSpeed = 1f;	// climbing speed in a ladder zone
}
