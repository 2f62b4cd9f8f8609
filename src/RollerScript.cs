using UnityEngine;

public class RollerScript : MonoBehaviour {

	public GameObject[] roadPatches;
	public GameObject winDialogue;
	public GameObject Painter,MainCam,PainterArrow;
    int count;
	public Texture newTexture;

	// Use this for initialization
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {
		// 16 patches finish the roller stage, as the truck's. Count is reset first so this block
		// runs only once per 16 hits.
		if (count >= 16) {
			count = 0;
			// Level 3 ends at the roller. Other levels hand over to the painter.
			if (LevelManager.Instance.currentLevel.LevelNumber == 3) {
				GameObject.Find ("Ad Controller").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
				gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
				winDialogue.SetActive (true);
				// Unlocks at most one level, capped at 9, and only if not already past this level.
				// With OpenLevels 3 on level 3 it becomes 4; replaying level 2 with OpenLevels 4
				// changes nothing.
				if (PlayerPrefs.GetInt ("OpenLevels") < 9 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
					PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
				}
			} else {
				Painter.GetComponent<RCCCarControllerV2>().enabled=true;
				PainterArrow.SetActive(true);
				gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
				gameObject.GetComponent<Rigidbody>().isKinematic=true;
				gameObject.transform.position = new Vector3(433.6f, 0,149.2f);
				// All three targets must be set, because SmoothFollow overwrites target from
				// target1 or target2 every frame.
				MainCam.GetComponent<SmoothFollow> ().target = Painter.transform;
				MainCam.GetComponent<SmoothFollow> ().target1 = Painter.transform;
				MainCam.GetComponent<SmoothFollow> ().target2 = Painter.transform;
				// Patch colliders are turned back on so the painter's triggers fire on them.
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
			// Disabled so each patch counts only once toward 16, as the truck does.
			other.GetComponent<BoxCollider>().enabled=false;
			other.GetComponent<Renderer> ().material.SetTexture ("_MainTex", newTexture);					
		}	
		if (other.gameObject.tag == "RoadMark") {
			other.gameObject.SetActive (false);					
		}	
	}
}
