/*
 * Counts road patches the truck drives over. After 16 it either ends the level or hands control to
 * the roller. Each Apply trigger adds one, disables that patch's collider, tilts Platform and
 * retextures the patch; RoadMark objects are hidden on contact. On level 2, Update shows an
 * interstitial ad, stops the truck and shows the win dialogue. On other levels it parks the truck,
 * enables the roller and its arrow, points every camera target at the roller and re-enables all
 * patch colliders so the roller can count them.
 */
using UnityEngine;

public class TruckScript : MonoBehaviour {

	public GameObject[] roadPatches;
	public GameObject Platform;
	public GameObject winDialogue;
	public GameObject Roller;
	public GameObject MainCam,sandInTruck,RollerArrow;
	public Texture newTexture;
    int count;

	// Use this for initialization
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {			    
		// 16 patches finish the truck stage; count passes 16 when one frame counts a patch twice.
		// Count is reset first so the handover runs only once.
		if (count >= 16) {	
			count = 0;
			if (LevelManager.Instance.currentLevel.LevelNumber == 2) {
				GameObject.Find ("Ad Controller").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
				gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
				winDialogue.SetActive (true);
				// Unlocks one more level only while OpenLevels is below 9 and not past the current
				// level. For example, OpenLevels 2 on level 2 becomes 3, while replaying level 1
				// leaves it unchanged.
				if (PlayerPrefs.GetInt ("OpenLevels") < 9 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
					PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
				}
			} else {											
                RollerArrow.SetActive(true);
				Roller.GetComponent<RCCCarControllerV2>().enabled=true;
				gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
				gameObject.GetComponent<Rigidbody>().isKinematic=true;
				gameObject.transform.position = new Vector3(433.4f, 0,154.4f);
				MainCam.GetComponent<SmoothFollow> ().target = Roller.transform;
				MainCam.GetComponent<SmoothFollow> ().target1 = Roller.transform;
				MainCam.GetComponent<SmoothFollow> ().target2 = Roller.transform;
				foreach(GameObject patch in roadPatches)
					patch.GetComponent<BoxCollider>().enabled=true;
			}
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Apply") {
			Debug.Log (count);
			count ++;
			other.GetComponent<BoxCollider>().enabled=false;
			// RotateTo is absolute, so Platform stays at -30 degrees x after the first patch.
			iTween.RotateTo(Platform, iTween.Hash("x", -30f, "easeType", iTween.EaseType.linear, "loopType", "none", "speed", 50));
			other.GetComponent<Renderer> ().material.SetTexture ("_MainTex", newTexture);					
		}	
		if (other.gameObject.tag == "RoadMark") {
			other.gameObject.SetActive (false);					
		}	
	}
}
