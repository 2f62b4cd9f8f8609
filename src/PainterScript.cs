using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Painter vehicle. Driving over each "Apply" piece paints it. After 16 pieces the level is won and
/// the next level unlocks.
/// </summary>
public class PainterScript : MonoBehaviour {

    public GameObject winDialogue;
    public Texture newTexture;

    int count;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        // 16 pieces, or more when one frame counts a piece twice, win the level. Count is reset
        // first so the win block and its interstitial run only once.
        if (count >= 16) {
            count = 0;
            gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;


            GameObject.Find ("Ad Controller").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
            winDialogue.SetActive (true);

            // Unlocks only when this is the furthest open level and fewer than 9 are open.
            // Replaying an earlier level unlocks nothing.
            if (PlayerPrefs.GetInt ("OpenLevels") < 9 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
                PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
            }
        }
    }


    void OnTriggerEnter(Collider other) {

        if (other.gameObject.tag == "Apply") {

            Debug.Log (count);
            count++;
            // The collider is disabled so each piece is counted only once.
            other.GetComponent<BoxCollider>().enabled = false;
            other.GetComponent<Renderer> ().material.SetTexture ("_MainTex", newTexture);

        }


        if (other.gameObject.tag == "RoadMark") {
            other.gameObject.SetActive (false);
        }


    }
}
