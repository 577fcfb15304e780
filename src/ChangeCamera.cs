/*
 * Each frame it turns static state on Vault into camera settings: one-shot zone flags force a view
 * or copy Vault.farClipPlane and are then cleared, the compass flag shows Suunto and tilts the
 * first-person camera, and Vault.cameraView enables exactly one of the three cameras. Keys then
 * pitch the first-person camera within limits and pick the view for the next frame, because the
 * view switch has already run by then.
 */
using UnityEngine;
[System.Serializable]
public class ChangeCamera : MonoBehaviour
{
	public Camera FirstPersonCamera;
	public Camera SecondPersonCamera;
	public Camera ThirdPersonCamera;
	public GameObject Suunto;
	public GameObject Compass;
	/// <summary>
	/// Remembers that the compass was shown, so the hide-and-reset step runs once, on the first
	/// frame after Vault.compassActivated goes false, instead of every frame.
	/// </summary>
	private bool firstPassCompassDisable;
	public static float cameraFieldOfView = 60f;
	public static float cameraFarClipPlane = 2000f;

	public virtual void  Start ()
	{
	}
	public virtual void  Update ()
	{

	


if(Vault.enteringCrawlZone)
{
    Vault.cameraView = "first";
    Vault.enteringCrawlZone = false;
}
if(Vault.exitingCrawlZone)
{
    Vault.cameraView = "third";
    Vault.exitingCrawlZone = false;
}

// While the compass stays active this runs every frame, holding the quaternion x at 0.25, so any
// pitch-key change is overwritten on the next frame.
if(Vault.compassActivated)
{
    Suunto.SetActive(true);
    Vector3 compassAngles = Compass.transform.eulerAngles;
    compassAngles.y = 278.5f;
    Compass.transform.eulerAngles = compassAngles;
    Quaternion compassRotation = FirstPersonCamera.transform.localRotation;
    compassRotation.x = 0.25f;
    FirstPersonCamera.transform.localRotation = compassRotation;
    FirstPersonCamera.fieldOfView = Vault.fieldOfView;
    firstPassCompassDisable = true;
}

if(!Vault.compassActivated)
{
    if(firstPassCompassDisable)
    {
        Suunto.SetActive(false);
        Quaternion resetRotation = FirstPersonCamera.transform.localRotation;
        resetRotation.x = 0;
        FirstPersonCamera.transform.localRotation = resetRotation;
        firstPassCompassDisable = false;
    }
}


if(Vault.enteringOverlookZone)
{
    FirstPersonCamera.farClipPlane = Vault.farClipPlane;
    ThirdPersonCamera.farClipPlane = Vault.farClipPlane;
    Vault.enteringOverlookZone = false;
}

if(Vault.exitingOverlookZone)
{
    FirstPersonCamera.farClipPlane = Vault.farClipPlane;
    ThirdPersonCamera.farClipPlane = Vault.farClipPlane;
    Vault.exitingOverlookZone = false;
}


// A value other than first, second or third matches no branch and leaves the enabled states as
// they were.
if (Vault.cameraView=="first")
{
    FirstPersonCamera.enabled = true;
    SecondPersonCamera.enabled = false;
    ThirdPersonCamera.enabled = false;
    
    FirstPersonCamera.fieldOfView = Vault.fieldOfView;
    FirstPersonCamera.farClipPlane = Vault.farClipPlane;
    FirstPersonCamera.nearClipPlane = Vault.nearClipPlane;
}

if (Vault.cameraView=="second")
{
    FirstPersonCamera.enabled = false;
    SecondPersonCamera.enabled = true;
    ThirdPersonCamera.enabled = false;
}

if (Vault.cameraView=="third")
{
    FirstPersonCamera.enabled = false;
    SecondPersonCamera.enabled = false;
    ThirdPersonCamera.enabled = true;
}




// Pitch moves by 0.001 per frame on the quaternion x, so going from 0 to the -0.6 upward limit
// takes 600 frames of holding the key.
if (FirstPersonCamera.enabled == true)
{
    if(Input.GetKey("page up") || Input.GetKey("o")) 
    {
        Quaternion upRotation = FirstPersonCamera.transform.localRotation;
        upRotation.x = upRotation.x - 0.001f;
        FirstPersonCamera.transform.localRotation = upRotation;
        if (FirstPersonCamera.transform.localRotation.x<-0.6f)
        {
            upRotation = FirstPersonCamera.transform.localRotation;
            upRotation.x = -0.6f;
            FirstPersonCamera.transform.localRotation = upRotation;
        }
    }
    if(Input.GetKey("page down") || Input.GetKey("l")) 
    {
        Quaternion downRotation = FirstPersonCamera.transform.localRotation;
        downRotation.x = downRotation.x + 0.001f;
        FirstPersonCamera.transform.localRotation = downRotation;
        if (FirstPersonCamera.transform.localRotation.x>0.25f)
        {
            downRotation = FirstPersonCamera.transform.localRotation;
            downRotation.x = 0.25f;
            FirstPersonCamera.transform.localRotation = downRotation;
        }
    }
}
if (Vault.inCrawlZone)
{
    return;
}

// No key selects the second view here, so it is reached only when Vault.cameraView is set
// elsewhere.
if (Input.GetKey("1"))
{
    Vault.cameraView = "first";
}
if (Input.GetKey("3"))
{
    Vault.cameraView = "third";
}
	}
}
