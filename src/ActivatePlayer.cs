using UnityEngine;
using System;
using UnityEngine.SceneManagement;

[Serializable]
public class ActivatePlayer : MonoBehaviour
{
	//callout to bird song holder
	public GameObject player;
	public GameObject birdSongHolder;


   /// <summary>
   /// This runs on every player prefab. All are deactivated except the one named Vault.player1Name
   /// in single player, or CarlPrefab and JoanPrefab in two player. Any count other than 2 becomes
   /// 1.
   /// </summary>
   public virtual void Awake(){
		//create default player in scenes as if single player mode after alteration from starting scene
		Vault.numberOfPlayers = 1;
		if(Vault2.numberOfPlayers == 2) Vault.numberOfPlayers = Vault2.numberOfPlayers;
		if(Vault.numberOfPlayers == 1)
		{
			gameObject.SetActive(false);
			if(gameObject.name == Vault.player1Name){
				gameObject.SetActive(true);
			}
		}
		if(Vault.numberOfPlayers == 2)
		{
			gameObject.SetActive(false);
			if(gameObject.name == "CarlPrefab"){
				gameObject.SetActive(true);
				// In two player, only Carl's ChangeCamera is disabled.
				GetComponent<ChangeCamera>().enabled = false;
			}
			if(gameObject.name == "JoanPrefab"){
				gameObject.SetActive(true);
			}
		}
	}

	public virtual void Start(){

		// This runs in Start, after every Awake has deactivated the unused players, so FindWithTag
		// finds an active one.
		if (Vault.justTriggeredSceneChanger)
		{
			player = GameObject.FindWithTag ("Player");								// find the player
			player.transform.position = Vault.destinationPosition;					// set the player to the target position
			player.transform.rotation = Vault.destinationRotation;					// rotate the player to the target rotation
			print ("I just moved the player, I think.");

			if (SceneManager.GetActiveScene().name == "Entrance" && Vault.justLeftMainCorridor)	// stop the bird songs when you leave main corridor		
			{
				// This needs an active object named Entrance with an AudioSource.
				birdSongHolder = GameObject.Find("Entrance");	// find the bird song holder
				birdSongHolder.GetComponent<AudioSource>().Stop();			// stop the birdsong emanating from leaving 'Entrance'
				Vault.justLeftMainCorridor = false;
			}
			if (SceneManager.GetActiveScene().name == "MainCorridor" && Vault.justLeftEntrance)		
			{
				Vault.justLeftEntrance = false;
			}
			if (SceneManager.GetActiveScene().name == "MainCorridor" && Vault.justLeftDecorationPassage)		
			{
				Vault.justLeftDecorationPassage = false;
			}
			if (SceneManager.GetActiveScene().name == "TurtleJunction")		
			{
				print("Just stalling for time here");
			}

			// Clearing the flag moves the player only once per scene change.
			Vault.justTriggeredSceneChanger = false;								// not justTriggered anymore, so dont move the player again on subsequent load

		}

	}
	public virtual void FixedUpdate() {}
}
