// Stand-in for the ad controller script (the object "Ad Controller"): the ad service is not rebuilt,
// and with no ad network here an interstitial shows nothing.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public void ShowInterstitial () {
	}
}
