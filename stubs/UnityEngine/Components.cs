// Stand-in for the UnityEngine components, assets and attributes that the scripts use: plain data
// (no renderer, physics or sound device here), and the UnityEngine.UI widgets.
namespace UnityEngine {

	public class Light : Behaviour {
		public Color color;
		public float intensity = 1f;
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// No sound device here: it plays nothing.
		/// </summary>
		public void Play () {
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Material : Object {
		public Texture mainTexture;

		public void SetTexture (string name, Texture value) {
			if (name == "_MainTex")
				mainTexture = value;
		}
	}

	public class Texture : Object {
	}

	public class Sprite : Object {
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public class SpaceAttribute : System.Attribute {
		public SpaceAttribute (float height) {
		}
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public class HideInInspector : System.Attribute {
	}

	/// <summary>
	/// SmoothFollow puts it on a method, so it is allowed everywhere.
	/// </summary>
	public class AddComponentMenu : System.Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Button : Behaviour {
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
