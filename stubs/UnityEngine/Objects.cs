// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): Unity is not on this machine, so these plain classes hold what the scripts set and
// read, and Engine runs their messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		internal bool destroyed, keptOnLoad;

		public virtual string name { get; set; }

		/// <summary>
		/// False for null and for objects that a scene load destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool (Object obj) {
			return obj != null && !obj.destroyed;
		}

		public static void DontDestroyOnLoad (Object target) {
			target.keptOnLoad = true;
		}

		/// <summary>
		/// Destroys a game object at once, where Unity waits for the frame's end.
		/// </summary>
		public static void Destroy (Object obj) {
			Engine.Destroy ((GameObject)obj);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (System.Type type) {
			var component = (Component)System.Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// The first component assignable to the type, so an abstract type finds its subclass.
		/// </summary>
		public Component GetComponent (System.Type type) {
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : class {
			return GetComponent (typeof (T)) as T;
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Active objects only, as in Unity.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.Objects.Find (o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// Calls the method of that name on each script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (var script in GetComponents<MonoBehaviour> ())
				Engine.Call (script, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>
		/// Calls the method (private too) after that many seconds of scaled time.
		/// </summary>
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Engine.time + time));
		}
	}

	/// <summary>
	/// No parenting: a local position is the position.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		/// <summary>
		/// Angles in 0 to 360 in Unity's order (z, then x, then y), read back from the rotation.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				var q = rotation.value;
				float x = System.MathF.Asin (System.Math.Clamp (-2 * (q.Y * q.Z - q.W * q.X), -1f, 1f));
				float y = System.MathF.Atan2 (2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = System.MathF.Atan2 (2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (float radians) {
			return ((radians / Mathf.Deg2Rad) % 360 + 360) % 360;
		}

		public void LookAt (Transform target) {
			var d = target.position - position;
			float yaw = System.MathF.Atan2 (d.x, d.z), pitch = System.MathF.Atan2 (-d.y, System.MathF.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler (pitch / Mathf.Deg2Rad, yaw / Mathf.Deg2Rad, 0);
		}
	}
}
