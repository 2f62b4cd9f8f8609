// Stand-in for the iTween tweening library: MoveTo, RotateTo and RotateAdd with the keys that the
// scripts pass ("x", "y"; "islocal", "speed", "easeType" and "loopType" change nothing here). Each
// tween ends at once, since the scripts only read the end pose.
using System.Collections;
using UnityEngine;

public class iTween {

	public enum EaseType {
		linear,
	}

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.transform.position = Apply (target.transform.position, args, false);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Rotate (target, Apply (target.transform.eulerAngles, args, false));
	}

	public static void RotateAdd (GameObject target, Hashtable args) {
		Rotate (target, Apply (target.transform.eulerAngles, args, true));
	}

	static void Rotate (GameObject target, Vector3 angles) {
		target.transform.rotation = Quaternion.Euler (angles.x, angles.y, angles.z);
	}

	/// <summary>
	/// Sets (or adds to) the axes that the arguments name.
	/// </summary>
	static Vector3 Apply (Vector3 value, Hashtable args, bool add) {
		if (args.ContainsKey ("x"))
			value.x = (add ? value.x : 0) + System.Convert.ToSingle (args["x"]);
		if (args.ContainsKey ("y"))
			value.y = (add ? value.y : 0) + System.Convert.ToSingle (args["y"]);
		return value;
	}
}
