// Stand-in for Unity's physics: a Rigidbody moves its object each step under gravity and drag.
// Colliders and Collision are plain data; the host reports a contact with SendMessage
// (OnTriggerEnter or OnCollisionEnter), as Unity's physics would.
namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public float mass = 1f, drag;
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Force) velocity += force * (Time.deltaTime / mass);
			else if (mode == ForceMode.Acceleration) velocity += force * Time.deltaTime;
			else if (mode == ForceMode.Impulse) velocity += force / mass;
			else velocity += force;
		}

		internal void Step()
		{
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
			velocity *= System.Math.Max(0f, 1f - drag * Time.deltaTime);
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public static class LayerMask
	{
		// "Default" and the game's own "NoHit" layer.
		public static int NameToLayer(string layerName)
		{
			return layerName == "Default" ? 0 : layerName == "NoHit" ? 8 : -1;
		}
	}
}
