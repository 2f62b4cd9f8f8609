using UnityEngine;

public class Setting : MonoBehaviour {
	public GameObject ButtonSound,Loading;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PlayButtonPressed(){
		Loading.SetActive (true);
		ButtonSound.GetComponent<AudioSource> ().Play ();
		// Loads the scene after the current one in build order.
		Application.LoadLevel(Application.loadedLevel +1);	
        
	}
	
}
