// The host: does the engine's part for the scripts. It builds each scene's objects in code when the
// engine stand-in loads its index, runs frames of 0.02 s, and passes the player's typed clicks,
// slider moves, keys, pointer drags and trigger contacts to the scripts.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;

// Start resets the engine, so nothing a previous run left in its static lists survives into the
// new scene 0.
Host.Start ();
string line;
// Each line read is one command; the loop ends when standard input closes and ReadLine returns
// null, and an empty line does nothing.
while ((line = Console.ReadLine ()) != null)
	Host.Do (line);

/// <summary>
/// Starts the game at scene 0 and carries out one typed command at a time.
/// </summary>
public static class Host {
	/// <summary>
	/// Every frame the host runs is 0.02 s before timeScale, so "wait 1" runs 50 frames and a
	/// click's Step advances the clock by 0.02 s or 0.04 s.
	/// </summary>
	const float FrameLength = 0.02f;

	public static void Start () {
		// Reset clears Scenes too, so the builders must be registered after it; registered before
		// it, LoadScene (0) would find no scene and only print an error.
		Engine.Reset ();
		Engine.Scenes[0] = MainMenu;
		Engine.Scenes[1] = LevelSelect;
		Engine.Scenes[2] = Gameplay;
		// LoadScene only marks scene 0 as pending: Step's first frame runs with no objects and
		// builds the menu at its end, and the second frame runs the menu's Awake and Start.
		SceneManager.LoadScene (0);
		Step ();
	}

	/// <summary>
	/// An object of the scene by name, inactive ones too.
	/// </summary>
	public static GameObject Get (string name) {
		// Searches Engine.Objects directly rather than GameObject.Find, which skips inactive
		// objects; when names repeat, the earliest made wins.
		return Engine.Objects.Find (o => o.name == name);
	}

	public static void Do (string line) {
		// Empty entries are dropped, so extra spaces are harmless and a blank line leaves no
		// words, which the null case below returns on.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Everything after the command word, rejoined with single spaces, so "show Ad Controller"
		// finds the object whose name has a space.
		var rest = string.Join (' ', words.Skip (1));
		float number = 0;
		// Needs at least three words and an invariant-culture float last: "set Joint1Slider 30"
		// gives 30 with a dot as the decimal mark on any locale; two words leave hasNumber false
		// and number 0.
		bool hasNumber = words.Length > 2 && float.TryParse (words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		KeyCode key;
		switch (words.FirstOrDefault ()) {
		case null:
			return;
		case "click" when words.Length > 1:
			// A third word passes one int argument ("click GamePlay 3" passes 3), which selects a
			// one-parameter method; without it only a method with no parameters matches. The frame
			// runs only when some script had the method.
			if (Click (words[1], words.Length > 2 ? new object[] { (int)number } : new object[0]))
				Step ();
			return;
		// The guard needs a parsed number and a Slider on the named object; otherwise the command
		// falls through to the unknown message.
		case "set" when hasNumber && Get (words[1])?.GetComponent<Slider> () != null:
			// Each slider's change event calls the loader's handler named after it.
			Get (words[1]).GetComponent<Slider> ().value = number;
			// The handler is the slider's name plus "Used", such as Joint1SliderUsed, called with
			// no arguments; the frame runs even when no script has it.
			Click (words[1] + "Used", new object[0]);
			Step ();
			return;
		// Both names must give live objects: GameObject's bool conversion is false for null and
		// for objects a scene load destroyed.
		case "enter" when words.Length == 3 && Get (words[1]) && Get (words[2]):
			Enter (Get (words[1]), Get (words[2]));
			Step ();
			return;
		// The key lasts exactly one frame, since Frame clears Engine.Key at its end; a name
		// KeyCode lacks falls through to the unknown message.
		case "key" when Enum.TryParse (rest, out key):
			Engine.Key = key;
			Step ();
			return;
		// Holds the pointer and moves it by number on x for one frame only; Frame clears both
		// afterwards, so each drag turns a drag-to-turn script once.
		case "drag" when words.Length == 2 && float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number):
			Engine.PointerHeld = true;
			Engine.PointerX = number;
			Step ();
			return;
		case "wait" when words.Length == 2 && float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number):
			// Runs round(number / 0.02) plain frames, so "wait 55" gives 2750; unlike Step,
			// nothing follows a scene load here, so a new scene's scripts wake on the loop's next
			// frame, if any.
			for (int i = 0; i < Math.Round (number / FrameLength); i++)
				Engine.Frame (FrameLength);
			return;
		case "show" when words.Length == 1:
			// With no name, prints the scene index, timeScale, listener volume and every stored
			// pref.
			Console.WriteLine ($"scene {SceneManager.GetActiveScene ().buildIndex}, timeScale {Time.timeScale}, volume {AudioListener.volume}");
			foreach (var pref in Engine.Prefs)
				Console.WriteLine ($"  {pref.Key} {pref.Value}");
			return;
		// Uses Get, so inactive objects can be shown; a name that finds nothing falls through to
		// the unknown message.
		case "show" when Get (rest):
			Show (Get (rest));
			return;
		}
		// Reached by an unknown command word and by a known one whose guard failed, such as "set"
		// on an object without a Slider.
		Console.WriteLine ("unknown command or object: " + line);
	}

	/// <summary>
	/// One frame, and when it loaded a scene, the new scene's first frame, as a player sees it.
	/// </summary>
	static void Step () {
		// Frame returns true only when it ended by building a scene, so a click that loads one is
		// followed by the frame that runs the new scripts' Awake, Start and first Update before
		// the next command.
		if (Engine.Frame (FrameLength))
			Engine.Frame (FrameLength);
	}

	static bool Click (string method, object[] args) {
		// Scripts are searched in object creation order, on active objects only (a script's
		// enabled flag is not checked), and the first whose public method of that name takes as
		// many parameters as there are arguments is taken.
		var script = Engine.Objects.Where (o => o.activeSelf).SelectMany (o => o.GetComponents<MonoBehaviour> ())
			.FirstOrDefault (s => s.GetType ().GetMethod (method)?.GetParameters ().Length == args.Length);
		if (script == null)
			Console.WriteLine ("no active script has " + method + " with " + args.Length + " argument(s)");
		// Engine.Call prints any exception the handler throws and still returns true, so a frame
		// is stepped after a failing handler as well.
		return script != null && Engine.Call (script, method, args);
	}

	/// <summary>
	/// The physics reports a trigger contact to the scripts of both objects.
	/// </summary>
	static void Enter (GameObject a, GameObject b) {
		Collider colliderA = a.GetComponent<Collider> (), colliderB = b.GetComponent<Collider> ();
		// Contact needs both objects active and each with an enabled collider; each object's
		// scripts receive the other's collider, a's scripts before b's.
		if (a.activeSelf && b.activeSelf && colliderA && colliderB && colliderA.enabled && colliderB.enabled) {
			a.SendMessage ("OnTriggerEnter", colliderB);
			b.SendMessage ("OnTriggerEnter", colliderA);
		} else
			Console.WriteLine ("no contact: " + a.name + " and " + b.name);
	}

	static void Show (GameObject o) {
		Console.WriteLine ($"{o.name}: {(o.activeSelf ? "active" : "inactive")}, tag {o.tag}, position {o.transform.position}, rotation {o.transform.eulerAngles}");
		// Transform is skipped because its position and rotation are on the first line; every
		// other component lists its public fields through Format.
		foreach (var c in o.GetComponents<Component> ().Where (c => !(c is Transform)))
			Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join (", ", c.GetType ().GetFields ().Select (f => f.Name + " " + Format (f.GetValue (c)))));
	}

	static string Format (object value) {
		switch (value) {
		case null:
			return "none";
		// Material is tested before UnityEngine.Object, which it derives from, so it prints its
		// texture instead of its name.
		case Material material:
			return "texture " + Format (material.mainTexture);
		case UnityEngine.Object obj:
			// A destroyed object converts to false, so a field that still holds one prints
			// "destroyed".
			return obj ? obj.name : "destroyed";
		// Strings are IEnumerable too and are kept whole; arrays such as LevelController's Locks
		// print as a bracketed list of names.
		case IEnumerable list when !(value is string):
			return "[" + string.Join (", ", list.Cast<object> ().Select (Format)) + "]";
		}
		// Numbers print with the invariant culture, so a decimal point never becomes a comma.
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}

	static GameObject Make (string name, bool active = true, string tag = "Untagged", params Type[] components) {
		// The GameObject constructor registers the object in Engine.Objects, so anything made here
		// belongs to the scene being built.
		var o = new GameObject (name) { tag = tag };
		foreach (var type in components)
			o.AddComponent (type);
		// Components are added before SetActive, so an inactive object carries its scripts; Frame
		// runs Awake and Start on them only once the object is active.
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// Sets each empty public field of the scene's scripts to the object named after it, or to that
	/// object's component of the field's type. JawScript's SecondaryCam is the front camera.
	/// </summary>
	static void Wire () {
		// Only fields reading null are filled, so references a builder set before Wire, such as
		// the Locks array, are kept, and value-type fields are never touched.
		foreach (var script in Engine.Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()))
			foreach (var field in script.GetType ().GetFields ().Where (f => f.GetValue (script) == null)) {
				var name = field.Name == "SecondaryCam" ? "FrontCam" : field.Name;
				// Object names match case-insensitively and the first match in creation order
				// wins; a field with no matching object stays null.
				var o = Engine.Objects.Find (x => string.Equals (x.name, name, StringComparison.OrdinalIgnoreCase));
				if (o && field.FieldType == typeof (GameObject))
					field.SetValue (script, o);
				else if (o && typeof (Component).IsAssignableFrom (field.FieldType))
					field.SetValue (script, o.GetComponent (field.FieldType));
			}
	}

	static void MainMenu () {
		Make ("Setting", true, "Untagged", typeof (Setting));
		Make ("ButtonSound", true, "Untagged", typeof (AudioSource));
		Make ("Loading", false);
		Wire ();
	}

	static void LevelSelect () {
		var levels = Make ("LevelManager", true, "Untagged", typeof (LevelController)).GetComponent<LevelController> ();
		// Range(2, 8) makes Lock2 through Lock9, eight locks in all.
		levels.Locks = Enumerable.Range (2, 8).Select (i => Make ("Lock" + i)).ToArray ();
		// The constructor is private: entries are made as Unity's loader makes them, without it.
		levels.levels = Enumerable.Range (0, 10).Select (i => (LevelManager)RuntimeHelpers.GetUninitializedObject (typeof (LevelManager))).ToArray ();
		for (int i = 0; i < 10; i++) {
			// Entry i gets path i and 180 s, so every level has three minutes.
			levels.levels[i].path = (HorsePaths)i;
			levels.levels[i].TimeInSeconds = 180;
		}
		Make ("Loading", false);
		Make ("OnButtonClick", true, "Untagged", typeof (AudioSource));
		Make ("Movepanel", true, "Untagged", typeof (Movepanel));
		Make ("Panel1");
		Make ("Panel2", false);
		Make ("LeftMoveBtn", true, "Untagged", typeof (Button));
		Make ("RightMovebtn", true, "Untagged", typeof (Button));
		Wire ();
	}

	static void Gameplay () {
		// The four vehicles share these components; Player, TruckScript, RollerScript and
		// PainterScript are added after Make, so each vehicle's own script comes last on it.
		Type[] vehicle = { typeof (RCCCarControllerV2), typeof (Rigidbody), typeof (BoxCollider) };
		Make ("GameController", true, "Untagged", typeof (CustomController));
		Make ("TimeText", true, "Untagged", typeof (Text));
		Make ("ButtonSound", true, "Untagged", typeof (AudioSource));
		Make ("Excavator", true, "Untagged", vehicle).AddComponent<Player> ();
		Make ("Jaw", true, "Untagged", typeof (JawScript), typeof (BoxCollider));
		var truck = Make ("Truck", true, "Truck", vehicle).AddComponent<TruckScript> ();
		var roller = Make ("Roller", true, "Untagged", vehicle).AddComponent<RollerScript> ();
		var painter = Make ("Painter", true, "Untagged", vehicle).AddComponent<PainterScript> ();
		// Every vehicle controller starts off, so only controllers that a gameplay script enables
		// are on.
		foreach (var controller in Engine.Objects.Select (o => o.GetComponent<RCCCarControllerV2> ()).Where (c => c))
			controller.enabled = false;
		// The chained assignment gives the truck and the roller the same array of 16 patches, each
		// tagged Apply, with a collider and a renderer whose material has no texture yet.
		truck.roadPatches = roller.roadPatches = Enumerable.Range (1, 16).Select (i => Make ("Patch" + i, true, "Apply", typeof (BoxCollider), typeof (Renderer))).ToArray ();
		// Distinct names let the tests tell from a patch's texture which vehicle's texture it
		// holds.
		truck.newTexture = new Texture { name = "Sand" };
		roller.newTexture = new Texture { name = "Rolled" };
		painter.newTexture = new Texture { name = "Painted" };
		for (int i = 1; i <= 3; i++)
			Make ("RoadMark" + i, true, "RoadMark", typeof (BoxCollider));
		var beach = Make ("Beach", true, "Beach", typeof (BoxCollider));
		Make ("SandZone", true, "ColliderNearSand", typeof (BoxCollider));
		Make ("TruckZone", true, "ColliderNearTruck", typeof (BoxCollider));
		Make ("MainCam", true, "Untagged", typeof (SmoothFollow));
		Make ("FrontCam", false);
		Make ("ParentCam", true, "Untagged", typeof (CameraController));
		foreach (var name in new[] { "Joint1", "Joint2", "LeftRight", "hydraulic1", "hydraulic2", "Platform", "DisableOnHydraulic" })
			Make (name);
		foreach (var name in new[] { "Joint1Slider", "Joint2Slider", "LeftRightSlider" })
			Make (name, true, "Untagged", typeof (Slider));
		foreach (var name in new[] { "EnableOnHydraulic", "SandInBucket", "SandInTruck", "RoadMarker", "TruckArrow", "RollerArrow", "PainterArrow", "WinDialogue", "DefeatDialogue", "PauseDialog", "SettingCanvas" })
			Make (name, false);
		// The excavator's guide arrow starts out facing the beach.
		Make ("ExcavatorArrow", true, "Untagged", typeof (LookAtTargetFollower)).GetComponent<AbstractTargetFollower> ().SetTarget (beach.transform);
		var pause = Make ("PauseMenu", true, "Untagged", typeof (PauseScript)).GetComponent<PauseScript> ();
		foreach (var name in new[] { "TouchBtn", "TiltBtn", "SteeringBtn", "SoundBtn" })
			Make (name, true, "Untagged", typeof (Image));
		pause.CheckImg = new Sprite { name = "Check" };
		pause.CrossImg = new Sprite { name = "Cross" };
		Make ("Ad Controller", true, "Untagged", typeof (GoogleMobileAdsDemoScript));
		var sun = Make ("Sun", true, "Untagged", typeof (Light), typeof (DayCicleTime)).GetComponent<DayCicleTime> ();
		// 5 × 3600 + 30 × 60 = 19800 seconds, half past five.
		sun.totalSeconds = 5 * 3600 + 30 * 60;
		sun.timeSpeed = 60;
		// The light's starting colour; the test at six expects its green between this 0.1 and the
		// sunrise 0.6.
		sun.GetComponent<Light> ().color = new Color (0.1f, 0.1f, 0.3f);
		sun.sunRiseColor = new Color (1f, 0.6f, 0.4f);
		sun.sunDayColor = new Color (1f, 1f, 0.9f);
		sun.sunSetColor = new Color (1f, 0.5f, 0.2f);
		Wire ();
	}
}
