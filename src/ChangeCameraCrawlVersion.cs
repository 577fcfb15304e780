/*
 * Does the same camera work as ChangeCamera, but in FixedUpdate, and adds pose handling. Start
 * caches the original local y and z offsets of the cameras, the third-person target and Suunto.
 * Each time Vault3.justChangedPose is raised, the cameras and target move to the height for
 * Vault3.pose, and pose 3 restores the cached values. Poses 0 and 1 also shorten the far clip
 * plane to 25, while poses 2 and 3 take it from Vault. The compass, zone and view logic follow,
 * with Suunto placed per pose, and the 1, 2 and 3 keys each select a view.
 */
using UnityEngine;
[System.Serializable]
public class ChangeCameraCrawlVersion : MonoBehaviour
{
	public Camera FirstPersonCamera;
	public Camera SecondPersonCamera;
	public Camera ThirdPersonCamera;
	public GameObject ThirdPersonCameraTarget;
	public GameObject Suunto;
	public GameObject Compass;
	private bool firstPassCompassDisable;
	public static float cameraFieldOfView = 60f;
	public static float cameraFarClipPlane = 2000f;
	/// <summary>
	/// Far clip distance used only for poses 0 and 1; the zone handlers and poses 2 and 3 replace
	/// it with Vault.farClipPlane.
	/// </summary>
	private float cameraFarClipPlaneCrawling = 25f;

	
	/// <summary>
	/// Filled once in Start from the scene layout and written back by pose 3 and by the pose-3
	/// compass placement, so Start must run before any pose change is handled. The third-person
	/// camera's z is neither cached nor changed.
	/// </summary>
	private float SuuntoOriginaly;
	private float SuuntoOriginalz;
	private float FirstPersonCameraOriginaly;
	private float SecondPersonCameraOriginaly;
	private float ThirdPersonCameraOriginaly;
	private float FirstPersonCameraOriginalz;
	private float SecondPersonCameraOriginalz;
	private float ThirdPersonCameraTargetOriginaly;

	
	

	public virtual void  Start ()
	{
		// Also stamps Vault.timeOfLastMotion with the start time.
		Vault.timeOfLastMotion=Time.time;
		SuuntoOriginaly=Suunto.transform.localPosition.y;
		SuuntoOriginalz=Suunto.transform.localPosition.z;
		FirstPersonCameraOriginaly=FirstPersonCamera.transform.localPosition.y;
		SecondPersonCameraOriginaly=SecondPersonCamera.transform.localPosition.y;
		ThirdPersonCameraOriginaly=ThirdPersonCamera.transform.localPosition.y;
		FirstPersonCameraOriginalz=FirstPersonCamera.transform.localPosition.z;
		SecondPersonCameraOriginalz=SecondPersonCamera.transform.localPosition.z;
		ThirdPersonCameraTargetOriginaly=ThirdPersonCameraTarget.transform.localPosition.y;
	}
	
	
	public virtual void  FixedUpdate ()
	{




// Each pose branch clears justChangedPose, so its positions are written once per change rather
// than every physics step; a pose outside 0 to 3 matches no branch and leaves the flag set.
if(Vault3.pose==3 && Vault3.justChangedPose)   //set back to normal
{
	Vector3 position = FirstPersonCamera.transform.localPosition;
	position.y=FirstPersonCameraOriginaly;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.y=SecondPersonCameraOriginaly;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCamera.transform.localPosition;
	position.y=ThirdPersonCameraOriginaly;
	ThirdPersonCamera.transform.localPosition = position;
	position = FirstPersonCamera.transform.localPosition;
	position.z=FirstPersonCameraOriginalz;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.z=SecondPersonCameraOriginalz;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCameraTarget.transform.localPosition;
	position.y=ThirdPersonCameraTargetOriginaly;
	ThirdPersonCameraTarget.transform.localPosition = position;
	FirstPersonCamera.fieldOfView = Vault.fieldOfView;
	FirstPersonCamera.farClipPlane = Vault.farClipPlane;
	ThirdPersonCamera.farClipPlane = Vault.farClipPlane;
	Vault3.justChangedPose=false;
}
// Pose 2 puts all three cameras and the target at y 0.7, with the first-person camera at z 0.4 and
// the second-person camera at z 1.5, and keeps Vault's field of view and far clip.
if(Vault3.pose==2 && Vault3.justChangedPose)   
{
	Vector3 position = FirstPersonCamera.transform.localPosition;
	position.y=0.7f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.y=0.7f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCamera.transform.localPosition;
	position.y=0.7f;
	ThirdPersonCamera.transform.localPosition = position;
	position = FirstPersonCamera.transform.localPosition;
	position.z=0.4f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.z=1.5f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCameraTarget.transform.localPosition;
	position.y=0.7f;
	ThirdPersonCameraTarget.transform.localPosition = position;
	FirstPersonCamera.fieldOfView = Vault.fieldOfView;
	FirstPersonCamera.farClipPlane = Vault.farClipPlane;
	ThirdPersonCamera.farClipPlane = Vault.farClipPlane;
	Vault3.justChangedPose=false;
}
// Pose 1 differs from pose 2 in its height of 0.45, a first-person z of 0.49 and a far clip of 25
// instead of Vault.farClipPlane; the field of view is left as it was.
if(Vault3.pose==1 && Vault3.justChangedPose)
{
	Vector3 position = FirstPersonCamera.transform.localPosition;
	position.y=0.45f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.y=0.45f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCamera.transform.localPosition;
	position.y=0.45f;
	ThirdPersonCamera.transform.localPosition = position;
	position = FirstPersonCamera.transform.localPosition;
	position.z=0.49f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.z=1.5f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCameraTarget.transform.localPosition;
	position.y=0.45f;
	ThirdPersonCameraTarget.transform.localPosition = position;
	FirstPersonCamera.farClipPlane = cameraFarClipPlaneCrawling;
	ThirdPersonCamera.farClipPlane = cameraFarClipPlaneCrawling;
	Vault3.justChangedPose=false;
}
// In pose 0 the third-person camera goes to y 0.0, while the other two cameras and the target sit
// at 0.35; in every other pose it matches them.
if(Vault3.pose==0 && Vault3.justChangedPose)
{
	Vector3 position = FirstPersonCamera.transform.localPosition;
	position.y=0.35f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.y=0.35f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCamera.transform.localPosition;
	position.y=0.0f;
	ThirdPersonCamera.transform.localPosition = position;
	position = FirstPersonCamera.transform.localPosition;
	position.z=0.4f;
	FirstPersonCamera.transform.localPosition = position;
	position = SecondPersonCamera.transform.localPosition;
	position.z=1.5f;
	SecondPersonCamera.transform.localPosition = position;
	position = ThirdPersonCameraTarget.transform.localPosition;
	position.y=0.35f;
	ThirdPersonCameraTarget.transform.localPosition = position;
	FirstPersonCamera.farClipPlane = cameraFarClipPlaneCrawling;
	ThirdPersonCamera.farClipPlane = cameraFarClipPlaneCrawling;
	Vault3.justChangedPose=false;
}

	
	// Because these run after the pose blocks, a zone crossing in the same step as a change to
	// pose 0 or 1 replaces the crawl clip of 25 with Vault.farClipPlane.
	if(Vault.enteringCrawlZone)
	{
		Vault.cameraView = "first";
		FirstPersonCamera.fieldOfView = Vault.fieldOfView;
		FirstPersonCamera.farClipPlane = Vault.farClipPlane;
		Vault.enteringCrawlZone = false;
	}
	if(Vault.exitingCrawlZone)
	{
		Vault.cameraView = "third";
		FirstPersonCamera.fieldOfView = Vault.fieldOfView;
		FirstPersonCamera.farClipPlane = Vault.farClipPlane;
		Vault.exitingCrawlZone = false;
	}
	
	// The Suunto offset is chosen from the current pose on every step while the compass is active,
	// so it follows pose changes without justChangedPose; for example, pose 1 puts it at y 0.01, z
	// 1.2.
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
		if(Vault3.pose==3)
		{
			Vector3 suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.y=SuuntoOriginaly;
			Suunto.transform.localPosition = suuntoPosition;
			suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.z=SuuntoOriginalz;
			Suunto.transform.localPosition = suuntoPosition;
		}
		if(Vault3.pose==2)
		{
			Vector3 suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.y=0.11f;
			Suunto.transform.localPosition = suuntoPosition;
			suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.z=1.4f;
			Suunto.transform.localPosition = suuntoPosition;
		}
		if(Vault3.pose==1)
		{
			Vector3 suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.y=0.01f;
			Suunto.transform.localPosition = suuntoPosition;
			suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.z=1.2f;
			Suunto.transform.localPosition = suuntoPosition;
		}
		if(Vault3.pose==0)
		{
			Vector3 suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.y=-0.03f;
			Suunto.transform.localPosition = suuntoPosition;
			suuntoPosition = Suunto.transform.localPosition;
			suuntoPosition.z=1.2f;
			Suunto.transform.localPosition = suuntoPosition;
		}
	}
	
	// Hiding Suunto does not restore its position; the next activation places it again from the
	// pose.
	if (!Vault.compassActivated)
	{
		if (firstPassCompassDisable)
		{
			Suunto.SetActive(false);
			Quaternion resetRotation = FirstPersonCamera.transform.localRotation;
			resetRotation.x = 0;
			FirstPersonCamera.transform.localRotation = resetRotation;
			firstPassCompassDisable = false;
		}
	}
	
	
	// These also override the pose clip plane, since they copy Vault.farClipPlane whatever the
	// pose is.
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
	
	
	// Unlike ChangeCamera.Update, the first view does not recopy field of view and clip planes
	// each step, so the pose far clip stays in place while the first-person camera is on.
	if (Vault.cameraView=="first")
	{
		FirstPersonCamera.enabled = true;
		SecondPersonCamera.enabled = false;
		ThirdPersonCamera.enabled = false;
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

	// Here each 0.001 step is taken once per physics step, so the pitch rate follows the fixed
	// timestep rather than the frame rate; at a 0.02 s step, reaching the -0.6 limit from 0 takes
	// 600 steps, or 12 seconds.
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
	// Inside a crawl zone the view stays as the zone handlers set it, since the 1, 2 and 3 keys
	// below are skipped.
	if (Vault.inCrawlZone)
	{
		return;
	}
	
	if (Input.GetKey("1"))
	{
		Vault.cameraView = "first";
	}
	if (Input.GetKey("2"))
	{
		Vault.cameraView = "second";
	}
	if (Input.GetKey("3"))
	{
		Vault.cameraView = "third";
	}
	}
}
