// Stand-in for the standard assets' camera followers: the abstract follower that JawScript retargets,
// and one concrete follower, carried by the excavator's guide arrow, that faces its target.
using UnityEngine;

namespace UnityStandardAssets.Cameras {

	public abstract class AbstractTargetFollower : MonoBehaviour {
		public Transform target;

		public void SetTarget (Transform newTransform) {
			target = newTransform;
		}
	}

	public class LookAtTargetFollower : AbstractTargetFollower {

		void Update () {
			if (target)
				transform.LookAt (target);
		}
	}
}
