// Stand-in for the vehicle controller asset: driving is not rebuilt; the scripts only switch it on
// and off, so it is a MonoBehaviour with nothing more.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
}
