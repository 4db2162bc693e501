// Stand-in for Unity's object model: Object, GameObject, Component, MonoBehaviour and Transform,
// holding only what the game's scripts use. Objects live in the loaded scene (Engine).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A copy of the original's object with copies of its components, at that place.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			// Unlike Unity, which also clones the children and points references inside the
			// original at their copies, this copies only the object's own components, field by
			// field, so their references still lead to the original's objects.
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour b) b.awoken = b.started = false;
				copy.components.Add(k);
			}
			return original is GameObject ? copy : copy.components.First(c => c.GetType() == original.GetType());
		}

		// Gone at the end of the frame.
		public static void Destroy(Object obj) { Engine.Destroy(obj); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name)
		{
			// Matches whole names only; Unity also reads a name containing '/' as a path.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		// Calls the method on each script of the object that has it.
		public void SendMessage(string method, object value = null)
		{
			foreach (var c in components.OfType<MonoBehaviour>().ToList()) Engine.Call(c, method, value);
		}

		internal bool IsUnder(GameObject other)
		{
			return this == other || (transform.parent != null && transform.parent.gameObject.IsUnder(other));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
	}

	// Rotations are kept local: nothing in the game rotates a parent.
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		// Setting it keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set { var world = position; parentTransform = value; position = world; }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
	}
}
