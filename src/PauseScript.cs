/*
 * Drives the in-game settings panel. Pausing sets Time.timeScale to 0 and shows SettingCanvas;
 * resuming restores 1 and hides it. The touch, tilt and steering buttons save the chosen control
 * mode in the PlayerPrefs keys isOnTilt and isOnSteering and swap check and cross sprites; touch
 * is stored as both keys at 0. The sound button mutes by setting the global AudioListener.volume
 * to 0 or 1, and Update redraws its sprite each frame from IsClickSound. Every public handler
 * first plays the ButtonSound clip.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class PauseScript : MonoBehaviour {

	public GameObject SettingCanvas;
	/// <summary>
	/// These control flags live only in memory. Start does not read isOnTilt or isOnSteering, so
	/// after a scene load the flags start as touch chosen, whatever was saved.
	/// </summary>
	bool isClickTouch = true;
    public GameObject TouchBtn;

	bool isClicktilt;
	public GameObject TiltBtn;
	bool IsClickSteering;
	public GameObject SteeringBtn;
	/// <summary>
	/// The mute state is never written to PlayerPrefs; Start reads it back from the global
	/// AudioListener.volume, which outlives scene loads.
	/// </summary>
	bool IsClickSound =true;
	public GameObject SoundBtn;

	public Sprite CrossImg,CheckImg;

	public GameObject ButtonSound;
	// Use this for initialization
	void Start () {	
		// Only a volume of exactly 0 counts as muted; any other value, such as 0.5, shows sound as
		// on.
		IsClickSound = AudioListener.volume != 0;
	}
	
	// Update is called once per frame
	void Update () {	
		// The sprite is redrawn every frame from the flag, so OnclickSound only has to flip
		// IsClickSound.
		if (IsClickSound) {
			SoundBtn.GetComponent<Image> ().sprite = CheckImg;		
		} else {
			SoundBtn.GetComponent<Image> ().sprite = CrossImg;		
		}

	}
	public void OnClickTouch(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// Touch mode is stored as isOnTilt and isOnSteering both set to 0, whether or not touch was
		// already chosen. Tilt and steering are cleared, so their next press chooses them.
		isClicktilt = IsClickSteering = false;
		if (!isClickTouch) {
			PlayerPrefs.SetInt ("isOnTilt", 0);
			PlayerPrefs.SetInt ("isOnSteering",0);
			TouchBtn.GetComponent<Image> ().sprite = CheckImg;
			SteeringBtn.GetComponent<Image> ().sprite = CrossImg;
			TiltBtn.GetComponent<Image> ().sprite = CrossImg;
			isClickTouch = true;
		} else {
			PlayerPrefs.SetInt ("isOnSteering",0);
			PlayerPrefs.SetInt ("isOnTilt", 0);
			TouchBtn.GetComponent<Image> ().sprite = CheckImg;
			SteeringBtn.GetComponent<Image> ().sprite = CrossImg;
			TiltBtn.GetComponent<Image> ().sprite = CrossImg;
			isClickTouch = true;
		}
	}

	public void OnClickTilit(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// A first press chooses tilt and clears steering, so at most one of the two keys is ever
		// 1.
		if (!isClicktilt) {
			PlayerPrefs.SetInt ("isOnTilt", 1);
			PlayerPrefs.SetInt ("isOnSteering",0);
			TiltBtn.GetComponent<Image> ().sprite = CheckImg;
			SteeringBtn.GetComponent<Image> ().sprite = CrossImg;
			TouchBtn.GetComponent<Image> ().sprite = CrossImg;
			isClicktilt = true;
			IsClickSteering = false;
		} else {
			// A second press on tilt deselects it and falls back to touch: both keys become 0 and
			// the touch sprite is checked.
			PlayerPrefs.SetInt ("isOnTilt", 0);
			PlayerPrefs.SetInt ("isOnSteering",0);
			TiltBtn.GetComponent<Image> ().sprite = CrossImg;
			SteeringBtn.GetComponent<Image> ().sprite = CrossImg;
			TouchBtn.GetComponent<Image> ().sprite = CheckImg;
			isClicktilt = false;
		}
	}
	public void OnClickSteering(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// Mirrors OnClickTilit with the keys swapped; a second press again falls back to touch.
		if (!IsClickSteering) {
			PlayerPrefs.SetInt ("isOnSteering",1);
			PlayerPrefs.SetInt ("isOnTilt", 0);
			TiltBtn.GetComponent<Image> ().sprite = CrossImg;
			SteeringBtn.GetComponent<Image> ().sprite = CheckImg;
			TouchBtn.GetComponent<Image> ().sprite = CrossImg;
			IsClickSteering = true;
			isClicktilt = false;
		} else {
			PlayerPrefs.SetInt ("isOnSteering",0);
			PlayerPrefs.SetInt ("isOnTilt", 0);
			TiltBtn.GetComponent<Image> ().sprite = CrossImg;
			SteeringBtn.GetComponent<Image> ().sprite = CrossImg;
			TouchBtn.GetComponent<Image> ().sprite = CheckImg;
			IsClickSteering = false;
		}
	}


	public void OnclickSound(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// Volume is set to exactly 0 or 1, so a volume such as 0.5 set elsewhere becomes 1 after a
		// mute and unmute.
		if (IsClickSound) {
			IsClickSound = false;
			AudioListener.volume = 0;		
		}else if(!IsClickSound){
			IsClickSound = true;
			AudioListener.volume = 1;	
		}
	}
	public void HomeButtonPressed(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
        // Time.timeScale is global and is not reset here. A press from the paused panel leaves it
        // at 0 for scene 0 unless that scene sets it.
        Application.LoadLevel(0);
	}
	
	public void PauseButtonPressed(){
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// At timeScale 0, physics and deltaTime-driven motion stop, but UI clicks still arrive, so
		// Resume can still be pressed.
		Time.timeScale = 0;
		SettingCanvas.SetActive (true);
	}
	public void ResumeButtonPressed(){
        ButtonSound.GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        SettingCanvas.SetActive(false);
    }

	
}
