// Stand-in for the Unity engine: colliders as boxes aligned with the world axes, ray and sphere
// casts against them, and a rigidbody with no simulation.
using System;
using System.Linq;

namespace UnityEngine
{
	// Each collider is a box around its centre.
	public abstract class Collider : Component
	{
		public Vector3 center;
		internal Vector3 Center => transform.TransformPoint(center);
		internal abstract Vector3 HalfSize { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 HalfSize => size / 2;
	}

	// Not in the engine: the height and radius that both capsule colliders below have.
	public abstract class Capsule : Collider
	{
		public float height = 2, radius = 0.5f;
		internal override Vector3 HalfSize => new Vector3(radius, height / 2, radius);
	}

	public class CapsuleCollider : Capsule { }

	public class CharacterController : Capsule { }

	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

	public static class Physics
	{
		public const int AllLayers = ~0;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Cast(ray, 0, float.PositiveInfinity, out hitInfo);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Cast(new Ray(origin, direction), 0, maxDistance, out hitInfo);

		// The layer mask and the trigger setting are taken and not otherwise used.
		public static bool SphereCast(Ray ray, float radius, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction) => Cast(ray, radius, maxDistance, out _);

		// The nearest hit among the colliders of active objects, each box grown by the radius; a
		// collider that the ray starts inside is skipped.
		static bool Cast(Ray ray, float radius, float maxDistance, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = maxDistance };
			bool found = false;
			foreach (var collider in Engine.components.OfType<Collider>().Where(c => c.gameObject.activeInHierarchy))
			{
				Vector3 center = collider.Center, half = collider.HalfSize + new Vector3(radius, radius, radius);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float offset = ray.origin[i] - center[i], direction = ray.direction[i];
					if (direction == 0)
					{
						if (Math.Abs(offset) > half[i]) far = -1;
						continue;
					}
					float a = (-half[i] - offset) / direction, b = (half[i] - offset) / direction;
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near > far || near < 0 || near > hit.distance) continue;
				hit = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, transform = collider.transform };
				found = true;
			}
			return found;
		}
	}

	public enum RigidbodyConstraints { None, FreezeRotation }

	// No simulation: the body stays where its transform puts it.
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 position => transform.position;
	}
}
