using UnityEngine;

/// <summary>
/// The number of players, set by the starting menu (not part of this code) and read by
/// ActivatePlayer, Vault and the locomotion scripts. Static, so it outlives scene loads.
/// </summary>
[System.Serializable]
public class Vault2 : MonoBehaviour
{
	public static int numberOfPlayers = 1;
}
