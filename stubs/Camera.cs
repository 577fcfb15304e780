// Stand-in for the Unity engine: a camera, which renders while it is enabled on an active object.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;

		// The first enabled camera tagged MainCamera on an active object.
		public static Camera main => Engine.components.OfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera");

		// Half the view's height at depth 1, by the vertical field of view, and the screen's aspect.
		float tan => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
		static float aspect => (float)Screen.width / Screen.height;

		// A ray from the camera's position through a screen point (pixels from the bottom left).
		public Ray ScreenPointToRay(Vector3 position)
		{
			var direction = new Vector3((2 * position.x / Screen.width - 1) * tan * aspect, (2 * position.y / Screen.height - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}

		// The inverse: the screen point (pixels from the bottom left, z the depth) where a world
		// point shows.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * tan * aspect) + 1) * Screen.width / 2, (local.y / (local.z * tan) + 1) * Screen.height / 2, local.z);
		}
	}
}
