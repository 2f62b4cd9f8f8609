// Stand-in for UnityEngine's static services that the scripts call: Time, PlayerPrefs (in memory),
// Input (fed by the host), Debug (standard output), Application, AudioListener and SceneManager.
namespace UnityEngine {

	public static class Time {
		/// <summary>
		/// The frame's length times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs {
		public static int GetInt (string key) {
			int value;
			return Engine.Prefs.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Engine.Prefs[key] = value;
		}
	}

	public enum KeyCode {
		Escape,
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.Key == key;
		}

		public static bool GetMouseButton (int button) {
			return button == 0 && Engine.PointerHeld;
		}

		/// <summary>
		/// "Mouse X" is the pointer's movement on x in this frame.
		/// </summary>
		public static float GetAxis (string axisName) {
			return axisName == "Mouse X" ? Engine.PointerX : 0f;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Engine.scene; }
		}

		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		/// <summary>
		/// Takes effect at the end of the frame; an index with no scene loads nothing.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) {
			if (Engine.Scenes.ContainsKey (sceneBuildIndex))
				Engine.pending = sceneBuildIndex;
			else
				System.Console.WriteLine ("error: scene " + sceneBuildIndex + " is not in the build");
		}

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Engine.scene };
		}
	}
}
