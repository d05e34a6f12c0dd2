// A plain stand-in for the Unity engine, the host that loads these scripts: it is not rebuilt.
// Only the members that the scripts, the example and the tests call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static implicit operator bool (Object o) => o != null;

		// Clones the prefab's component onto a new object placed at that position.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var prefab = (Component)original;
			var clone = new GameObject(prefab.gameObject.name + "(Clone)");
			clone.transform.position = position;
			return clone.Add((Component)prefab.MemberwiseClone());
		}
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = Add(new Transform());
		}

		internal T Add<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component, new() => Add(new T());

		public T GetComponent<T> () => (T)(object)components.Find(c => c is T);

		// Calls that method, private too, on each component: Awake, Start, Update, FixedUpdate.
		public void SendMessage (string methodName) {
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component {
		public Vector3 position;
		private Vector3 angles;
		private List<Transform> children = new List<Transform>();

		public Transform parent { set { value.children.Add(this); } }

		public Transform FindChild (string name) => children.Find(t => t.gameObject.name == name);

		// Each angle kept in [0, 360), as the engine reports them.
		public Vector3 localEulerAngles {
			get => angles;
			set => angles = new Vector3((value.x % 360 + 360) % 360, (value.y % 360 + 360) % 360, (value.z % 360 + 360) % 360);
		}

		public void Rotate (float x, float y, float z) => localEulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
	}

	public class Rigidbody : Component {
		public float angularDrag;
		public Vector3 velocity;
	}

	public class Material : Object {}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3();
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => System.Math.Clamp(value, min, max);
		public static float Min (float a, float b) => System.Math.Min(a, b);
	}

	// Set by the host.
	public static class Input { public static Vector3 acceleration; }
	public static class Application { public static int loadedLevel; }
}
