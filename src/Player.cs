/*
 * Moves a vehicle's arm parts from UI sliders and, on entering tagged trigger zones, parks the
 * vehicle and switches it to a hydraulic mode. Each slider handler turns off the parent camera's
 * CameraController while a slider is in use, and EnableCamRotation turns it back on. Entering
 * ColliderNearSand or ColliderNearTruck snaps the vehicle to a fixed pose, disables driving and
 * physics, swaps UI groups and lowers both hydraulic parts. One second later, WaitAndChange
 * switches from the main camera to the front camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour 
{
	public GameObject MainCam,FrontCam,ParentCam,Joint1,Joint1Slider,Joint2,Joint2Slider,LeftRight,LeftRightSlider,hydraulic1,hydraulic2,hydraulicButton,DisableOnHydraulic,EnableOnHydraulic;
    bool isCollidedWithFinish, isSandInside,isDone,isHydraulicPressed;
    /// <summary>
    /// lastJoint2Value holds the Joint2 slider value from its previous event. It starts at 0, so
    /// the first event adds the slider's full value.
    /// </summary>
    float temp1, lastJoint2Value;
    // Use this for initialization
    void Start()
    {
		// Resets the global timeScale, which stays at 0 if the previous scene was left from the
		// pause panel.
		Time.timeScale=1;
    }
	// Update is called once per frame
	void Update ()
	{
	}
	public void Joint1SliderUsed()
	{
		ParentCam.GetComponent<CameraController>().enabled=false;
		// RotateTo targets an absolute x angle equal to the slider value, so the slider's range is
		// the joint's angle range in degrees.
		iTween.RotateTo(Joint1, iTween.Hash("x", Joint1Slider.GetComponent<Slider>().value, "easeType", iTween.EaseType.linear, "loopType", "none"));
	}
	public void Joint2SliderUsed()
	{
		ParentCam.GetComponent<CameraController>().enabled=false;
		// RotateAdd adds the slider's change since the last event, so the joint follows the slider
		// however many events a drag sends.
		iTween.RotateAdd(Joint2, iTween.Hash("x", Joint2Slider.GetComponent<Slider>().value - lastJoint2Value, "easeType", iTween.EaseType.linear, "loopType", "none"));
		// Saved after each move so the next delta is measured from here. For example, slider
		// values 30 then 45 add 30 and then 15.
		lastJoint2Value = Joint2Slider.GetComponent<Slider>().value;
	}
	public void LeftRightSliderUsed()
	{
		ParentCam.GetComponent<CameraController>().enabled=false;
		// islocal makes x a position relative to the parent, so the slider value is a local
		// offset.
		iTween.MoveTo(LeftRight, iTween.Hash("x", LeftRightSlider.GetComponent<Slider>().value, "easeType", iTween.EaseType.linear, "loopType", "none", "islocal", true));
	}
	public void EnableCamRotation()
	{
		ParentCam.GetComponent<CameraController>().enabled=true;
	}
    void OnTriggerEnter(Collider other)
    {
		Debug.Log ("near sand");
		// isDone lets this sand-zone sequence run only once.
		if(other.tag=="ColliderNearSand"&&!isDone)
		{
			gameObject.transform.position = new Vector3(288.7f, 0, 365f);
			gameObject.transform.rotation = Quaternion.Euler(0,180,0);
			// Driving is disabled and the Rigidbody made kinematic, so physics cannot push the
			// vehicle off the snapped pose while the hydraulics move.
			gameObject.GetComponent<RCCCarControllerV2> ().enabled=false;
			gameObject.GetComponent<Rigidbody>().isKinematic=true;
			DisableOnHydraulic.SetActive (false);
			EnableOnHydraulic.SetActive (true);
            // Both hydraulic parts tween to local y of -5 over iTween's default duration.
            iTween.MoveTo(hydraulic1, iTween.Hash("y", -5f, "easeType", iTween.EaseType.linear, "loopType", "none", "islocal", true));
            iTween.MoveTo(hydraulic2, iTween.Hash("y", -5f, "easeType", iTween.EaseType.linear, "loopType", "none", "islocal", true));
			// Invoke calls WaitAndChange by its string name one second later, so renaming that
			// method silently stops the camera switch.
			Invoke ("WaitAndChange", 1);
			isDone = true;
		}	

		if(other.tag=="ColliderNearTruck")
		{
			gameObject.transform.position = new Vector3(436.33f, 0, 163.2f);
			gameObject.transform.rotation = Quaternion.Euler(0,0,0);
			// Unlike the sand zone, this turns camera rotation back on and has no isDone guard, so
			// each entry repeats the whole sequence.
			EnableCamRotation ();

			gameObject.GetComponent<RCCCarControllerV2> ().enabled=false;
			gameObject.GetComponent<Rigidbody>().isKinematic=true;
			DisableOnHydraulic.SetActive (false);
			EnableOnHydraulic.SetActive (true);
            iTween.MoveTo(hydraulic1, iTween.Hash("y", -5f, "easeType", iTween.EaseType.linear, "loopType", "none", "islocal", true));
            iTween.MoveTo(hydraulic2, iTween.Hash("y", -5f, "easeType", iTween.EaseType.linear, "loopType", "none", "islocal", true));
			Invoke ("WaitAndChange", 1);
		}	
    }

	void WaitAndChange()
	{
		FrontCam.SetActive (true);
		MainCam.SetActive (false);
	}
}
