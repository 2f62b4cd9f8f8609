/*
 * Runs the excavator stage from the bucket's trigger. Touching a Beach-tagged collider loads sand
 * and points the guide arrow at the truck. Touching the Truck-tagged collider while loaded either
 * ends level 1 with a win or, on later levels, flags the handover to the truck. Update watches
 * those flags and performs each transition once, guarded by isAlreadyEntered and
 * isAlreadyEntered2.
 */
using UnityEngine;



public class JawScript : MonoBehaviour {

    public GameObject RoadMarker;

    public GameObject SandInBucket;
    public GameObject SandInTruck;

    public GameObject Excavator;
    public GameObject Truck;
    public GameObject MainCam;
    public GameObject SecondaryCam;
    public GameObject ExcavatorArrow;
    public GameObject DisableOnHydraulic;
    public GameObject EnableOnHydraulic;

    public GameObject hydraulic1;
    public GameObject hydraulic2;
    public GameObject LeftRight;

    public GameObject winDialogue;
    public GameObject TruckArrow;


    bool isSandInside;
    bool isTruckReadyToActivate;


    bool isAlreadyEntered;
    bool isAlreadyEntered2;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

        // Runs on the first frame after the bucket is filled: driving and physics return to the
        // excavator, the main camera replaces the secondary one, and the hydraulic parts and
        // LeftRight are tweened to fixed local positions.
        if (isSandInside == true && isAlreadyEntered == false) {
            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
            Excavator.GetComponent<Rigidbody> ().isKinematic = false;
            MainCam.SetActive (true);
            SecondaryCam.SetActive (false);
            DisableOnHydraulic.SetActive (true);
            EnableOnHydraulic.SetActive (false);
            iTween.MoveTo (hydraulic1, iTween.Hash ("y", -1f, "easeType", iTween.EaseType.linear,
                "loopType", "none", "islocal", true));
            iTween.MoveTo (hydraulic2, iTween.Hash ("y", -1f, "easeType", iTween.EaseType.linear,
                "loopType", "none", "islocal", true));
            iTween.RotateTo (LeftRight, iTween.Hash ("x", 72f, "easeType", iTween.EaseType.linear,
                "loopType", "none", "islocal", true));
            isAlreadyEntered = true;
        }

        if (isTruckReadyToActivate == true && isAlreadyEntered2 == false) {
            DisableOnHydraulic.SetActive (true);
            EnableOnHydraulic.SetActive (false);
            RoadMarker.SetActive (true);
            MainCam.SetActive (true);
            SecondaryCam.SetActive (false);
            // Parks the excavator at a fixed spot and makes it kinematic so physics no longer
            // moves it, then hands control and the camera to the truck.
            Excavator.transform.position = new Vector3 (432, 0, 169);
            Excavator.GetComponent<Rigidbody> ().isKinematic = true;
            Excavator.transform.rotation = Quaternion.Euler (0, 270, 0);
            Truck.GetComponent<RCCCarControllerV2> ().enabled = true;
            MainCam.GetComponent<SmoothFollow> ().target = Truck.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Truck.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Truck.transform;
            isAlreadyEntered2 = true;

            TruckArrow.SetActive (true);

        }
    }

    void OnTriggerEnter(Collider other) {



        if (other.gameObject.tag == "Beach") {
            SandInBucket.SetActive (true);
            isSandInside = true;
            ExcavatorArrow.GetComponent<UnityStandardAssets.Cameras.AbstractTargetFollower> ().SetTarget (Truck.transform);
        }
        // A truck contact without sand does nothing, so the excavator must touch the beach first.
        if (other.gameObject.tag == "Truck" && isSandInside == true) {
            Debug.Log ("collided with truck");


            if (LevelManager.Instance.currentLevel.LevelNumber == 1) {
                GameObject.Find ("Ad Controller").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
                Excavator.GetComponent<RCCCarControllerV2> ().enabled = false;
                SandInTruck.SetActive (true);
                winDialogue.SetActive (true);
                // Same unlock rule as the other stages: at most one step, capped at 9.
                if (PlayerPrefs.GetInt ("OpenLevels") < 9 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
                    // For example, with OpenLevels at 3, finishing level 3 raises it to 4, while
                    // replaying level 2 leaves it at 3.
                    PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
                }
            } else {
                SandInTruck.SetActive (true);
                isTruckReadyToActivate = true;
            }
        }
    }


}
