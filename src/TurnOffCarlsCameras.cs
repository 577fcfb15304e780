/*
 * Deactivates Carl's first, second and third person camera objects on load when
 * Vault.numberOfPlayers is 2.
 */
using UnityEngine;

[System.Serializable]
public class TurnOffCarlsCameras : MonoBehaviour {
	
	//	Called when the script instance is being loaded.
	public virtual void Awake () {
		// Each instance checks only its own GameObject's name, so other names or player counts
		// leave it active.
		if (Vault.numberOfPlayers == 2)
		{
			if(gameObject.name=="FirstPersonCameraCarl")
			{
				gameObject.SetActive(false);
			}
			if(gameObject.name=="SecondPersonCameraCarl")
			{
				gameObject.SetActive(false);
			}
			if(gameObject.name=="ThirdPersonCameraCarl")
			{
				gameObject.SetActive(false);
			}
		}
	}
}
