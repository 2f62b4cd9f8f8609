// Stand-in for the Unity player loop, for the host that does the engine's part: it runs a frame
// (Awake, Start, Update, LateUpdate, due Invokes, then a pending scene load), builds a scene through
// the builder that the host registers for its index, and holds the input of the frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static readonly Dictionary<int, System.Action> Scenes = new Dictionary<int, System.Action> ();
		public static readonly Dictionary<string, int> Prefs = new Dictionary<string, int> ();
		public static KeyCode? Key;
		public static bool PointerHeld;
		public static float PointerX;

		internal static int scene, pending = -1;
		internal static float time;
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo> ();

		/// <summary>
		/// Clears every object, setting and scene builder, as a fresh start of the player.
		/// </summary>
		public static void Reset () {
			Objects.Clear ();
			Scenes.Clear ();
			Prefs.Clear ();
			invokes.Clear ();
			scene = 0;
			pending = -1;
			time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		/// <summary>
		/// Runs one frame of that many seconds; true when it ended with a scene load.
		/// </summary>
		public static bool Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var script in Scripts ().Where (s => !s.awoken)) {
				script.awoken = true;
				Call (script, "Awake");
			}
			foreach (var script in Scripts ().Where (s => s.enabled && !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (var script in Scripts ().Where (s => s.enabled && s.started))
				Call (script, "Update");
			foreach (var script in Scripts ().Where (s => s.enabled && s.started))
				Call (script, "LateUpdate");
			foreach (var invoke in invokes.Where (i => i.due <= time).ToArray ()) {
				invokes.Remove (invoke);
				if (invoke.script)
					Call (invoke.script, invoke.method);
			}
			Key = null;
			PointerHeld = false;
			PointerX = 0;
			if (pending < 0)
				return false;
			scene = pending;
			pending = -1;
			foreach (var gameObject in Objects.Where (o => !o.keptOnLoad).ToArray ())
				Destroy (gameObject);
			invokes.RemoveAll (i => !i.script);
			Scenes[scene] ();
			return true;
		}

		internal static void Destroy (GameObject gameObject) {
			Objects.Remove (gameObject);
			gameObject.destroyed = true;
			gameObject.components.ForEach (c => c.destroyed = true);
		}

		/// <summary>
		/// The scripts of active objects, each checked as it is reached.
		/// </summary>
		static IEnumerable<MonoBehaviour> Scripts () {
			return Objects.ToArray ().SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (s => s.gameObject.activeSelf && s);
		}

		/// <summary>
		/// Calls a script's method by name (private too); an exception is logged and play goes on.
		/// </summary>
		public static bool Call (MonoBehaviour script, string methodName, params object[] args) {
			var key = (script.GetType (), methodName);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method))
				methods[key] = method = key.Item1.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try {
				method.Invoke (script, method.GetParameters ().Length == 0 ? null : args);
			} catch (System.Exception e) {
				var error = e.InnerException ?? e;
				System.Console.WriteLine (error.GetType ().Name + ": " + error.Message);
			}
			return true;
		}
	}
}
