/*
 * Mouse X yaws the character, while Mouse Y pitches this transform, accumulated in rotX and
 * clamped between minAngle and maxAngle.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public Transform character;
	public float sensitivity = 2.0f;
	public float maxAngle = 70.0f;
	public float minAngle = -70.0f;

	float rotX = 0.0f;

	void Update () {
		character.Rotate(Vector3.up, Input.GetAxis("Mouse X") * sensitivity);
		// Negated because positive X rotation pitches the view down, so pushing the mouse up looks
		// up.
		rotX += -Input.GetAxis("Mouse Y") * sensitivity;
		rotX = Mathf.Clamp (rotX, minAngle, maxAngle);		//clamps rotation of look to specified angles
		transform.localEulerAngles = new Vector3(rotX, 0.0f, 0.0f);
	}
}
