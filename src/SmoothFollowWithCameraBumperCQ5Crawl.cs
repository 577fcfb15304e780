/*
 * Eases this object each physics step toward a point behind the target, set in the target's local
 * space, then turns it to face an offset point on the target. Four named cameras take their
 * distance from Vault and Vault3 state, and a backward ray pulls the camera in front of obstacles.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollowWithCameraBumperCQ5Crawl : MonoBehaviour
{
    public Transform target;

    private float distance = 3f;
    public float height = -0.2f;
    public float damping = 100f;
    public bool smoothRotation = true;
    public float rotationDamping = 10f;
    public Vector3 targetLookAtOffset;

    public float bumperDistanceCheck = 2.5f;
    public float bumperCameraHeight;

    public Vector3 bumperRayOffset;    

    string cameraName;

    public float normalDistance = 3f;
    public float tightDistance = 1f;

    public virtual void Start()
    {
        cameraName = name;
    }

    public virtual void Awake()
    {
        
    }

    public virtual void FixedUpdate()
    {
        RaycastHit hit;

        // Compares against the name cached in Start; any other object keeps the distance it last
        // had, 3 by default.
        if (cameraName == "ThirdPersonCameraCarl" || cameraName == "ThirdPersonCameraJoan" || cameraName == "ThirdPersonCameraVincent" || cameraName == "ThirdPersonCameraJade")
        {
            //	If we are in a tight spot, move the camera much closer.
            if (Vault.inTightSpot)
                distance = tightDistance;
            else
                distance = normalDistance;

            // This overrides both choices above, so any pose other than 3 gives 2.5 even in a
            // tight spot.
            if (Vault3.pose != 3)
                distance = 2.5f;
        }

        Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
        Vector3 heading = target.TransformDirection(Vector3.back);


        // Hits on the target itself are ignored, and no bumping happens in a tight spot.
        if (Physics.Raycast(target.TransformPoint(bumperRayOffset), heading, out hit, bumperDistanceCheck) &&
            hit.transform != target && !Vault.inTightSpot)
        {
            wantedPosition.x = hit.point.x;
            wantedPosition.z = hit.point.z;
            wantedPosition.y = Mathf.Lerp(hit.point.y + bumperCameraHeight, wantedPosition.y, Time.deltaTime * damping);
        }

        // With a 0.02 s step, deltaTime times 100 is 2, which Lerp clamps to 1, so the camera
        // lands on wantedPosition.
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

        Vector3 v = target.TransformPoint(targetLookAtOffset);

        if (smoothRotation)
        {
            Quaternion wantedRotation = Quaternion.LookRotation(v - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        }
        else transform.rotation = Quaternion.LookRotation(v - transform.position, target.up);
    }
}
