/*
 * Switches a level-select screen between two panels. Each click shows one panel, hides the other
 * and enables only the button that leads back, and Start sets the buttons for the first panel. The
 * buttons are looked up by name on every call, so renaming LeftMoveBtn or RightMovebtn stops them
 * from being found.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movepanel : MonoBehaviour {


    public GameObject Panel1;
    public GameObject Panel2;
    public bool isMoveRight;
    public bool isMoveLeft;

    public float speed = 2f;

	// Use this for initialization
	void Start () {

        GameObject.Find("LeftMoveBtn").GetComponent<Button>().enabled = false;
        GameObject.Find("RightMovebtn").GetComponent<Button>().enabled = true;
	}

    // Update is called once per frame
    void Update () {

	}

    public void OnClickMoveRight()
    {
        Panel1.SetActive(false);
        Panel2.SetActive(true);
        GameObject.Find("RightMovebtn").GetComponent<Button>().enabled = false;
        GameObject.Find("LeftMoveBtn").GetComponent<Button>().enabled = true;

    }

    public void oNcLICKMoveleft()
    {
        Panel1.SetActive(true);
        Panel2.SetActive(false);
        GameObject.Find("LeftMoveBtn").GetComponent<Button>().enabled = false;
        GameObject.Find("RightMovebtn").GetComponent<Button>().enabled = true;
    }



}
