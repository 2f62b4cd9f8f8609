/*
 * Runs one gameplay round. On Awake it reads the level chosen in
 * LevelManager.Instance.currentLevel, starts the countdown from its TimeInSeconds, and uses its
 * path value to enable driving on one of four vehicles and point the follow camera at it. Update
 * counts the timer down each frame. Timer either redraws the mm : ss text or, at zero, freezes
 * time, disables the vehicle controllers and shows the defeat dialog. The public pause, resume,
 * restart, menu, next and level-select methods serve UI buttons, and pause and resume share
 * ResumeInt to remember which vehicle had control.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SimpleJSON;

public class CustomController : MonoBehaviour {

    public GameObject[] Paths;
    public GameObject[] Targets;

    public GameObject Excavator;
    public GameObject Truck;
    public GameObject Roller;
    public GameObject Painter;

    public GameObject DefeatDialogue;
    public GameObject ButtonSound;
    public GameObject pauseDialog;
    public GameObject MainCam;
    public GameObject SandInTruck;
    public GameObject ExcavatorArrow;
    public GameObject TruckArrow;
    public GameObject RollerArrow;
    public GameObject PainterArrow;
    public GameObject RoadMarker;

    bool stopTimer;

    float timer;
    float tempTimer;
    bool isLost;
    bool isTotalScore = true;

    public Text timeText;
    int min;
    int sec;
    int score;
    int levelNum;

    string minsString;
    string secString;

    [Space(20)]
    int ScoreCounter;
    int RemainingTime;
    int timeforStars;
    int ResumeInt;
    int n1,n2;


    void Awake () {

        MainCam.SetActive (true);
        // Seconds left in the round. Update counts this down and Timer reads it, so the round
        // length comes only from the level data chosen before this scene loaded.
        timer = LevelManager.Instance.currentLevel.TimeInSeconds;
        tempTimer = timer;

        // The excavator paths (path1 and path5 to path10) differ only in the spawn position and
        // yaw set here. Paths path2 to path4 keep their vehicle's scene placement and instead show
        // the road marker and that vehicle's guide arrow. A path matching no branch enables no
        // controller and leaves the camera target as set in the scene.
        if (LevelManager.Instance.currentLevel.path == HorsePaths.path1) {
            Excavator.transform.position = new Vector3 (300, 0, 282);
            Excavator.transform.rotation = Quaternion.Euler (0, 0, 0);
            // All three SmoothFollow target fields get the same transform, and every branch
            // repeats this for its own vehicle.
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path2) {
            RoadMarker.SetActive (true);
            TruckArrow.SetActive (true);
            // Only the truck path shows the sand load from the start.
            SandInTruck.SetActive (true);
            Truck.GetComponent<RCCCarControllerV2> ().enabled = true;
            MainCam.GetComponent<SmoothFollow> ().target = Truck.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Truck.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Truck.transform;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path3) {
            RoadMarker.SetActive (true);
            RollerArrow.SetActive (true);
            Roller.GetComponent<RCCCarControllerV2> ().enabled = true;
            MainCam.GetComponent<SmoothFollow> ().target = Roller.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Roller.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Roller.transform;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path4) {
            RoadMarker.SetActive (true);
            PainterArrow.SetActive (true);
            Painter.GetComponent<RCCCarControllerV2> ().enabled = true;
            MainCam.GetComponent<SmoothFollow> ().target = Painter.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Painter.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Painter.transform;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path5) {
            Excavator.transform.position = new Vector3 (231, 0, 375);
            Excavator.transform.rotation = Quaternion.Euler (0, 90, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path6) {
            Excavator.transform.position = new Vector3 (326, 0, 430);
            Excavator.transform.rotation = Quaternion.Euler (0, 270, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path7) {
            Excavator.transform.position = new Vector3 (145, 0, 384);
            Excavator.transform.rotation = Quaternion.Euler (0, 90, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path8) {
            Excavator.transform.position = new Vector3 (202, 0, 260);
            Excavator.transform.rotation = Quaternion.Euler (0, 0, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path9) {
            Excavator.transform.position = new Vector3 (344, 0, 348);
            Excavator.transform.rotation = Quaternion.Euler (0, 320, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (LevelManager.Instance.currentLevel.path == HorsePaths.path10) {
            Excavator.transform.position = new Vector3 (382, 0, 380);
            Excavator.transform.rotation = Quaternion.Euler (0, 340, 0);
            MainCam.GetComponent<SmoothFollow> ().target = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target1 = Excavator.transform;
            MainCam.GetComponent<SmoothFollow> ().target2 = Excavator.transform;

            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        }
    }
    void Start () {
        levelNum = LevelManager.Instance.currentLevel.LevelNumber;
        // Resets the time scale so a round starts unfrozen, whatever scale the previous scene left
        // behind.
        Time.timeScale = 1;

    }


    /// <summary>
    /// Disables whichever vehicle is being driven and records it in ResumeInt (1 excavator, 2
    /// truck, 3 roller, 4 painter), then freezes time with timeScale 0. If several controllers were
    /// enabled, all are disabled but only the last one checked is remembered, so the painter
    /// outranks the roller, truck and excavator.
    /// </summary>
    public void paused ()
    {
        if (Excavator.GetComponent<RCCCarControllerV2> ().enabled == true) {
            Excavator.GetComponent<RCCCarControllerV2> ().enabled = false;
            ResumeInt = 1;
        }
        if (Truck.GetComponent<RCCCarControllerV2> ().enabled == true) {
            Truck.GetComponent<RCCCarControllerV2> ().enabled = false;
            ResumeInt = 2;
        }
        if (Roller.GetComponent<RCCCarControllerV2> ().enabled == true) {
            Roller.GetComponent<RCCCarControllerV2> ().enabled = false;
            ResumeInt = 3;
        }
        if (Painter.GetComponent<RCCCarControllerV2> ().enabled == true) {
            Painter.GetComponent<RCCCarControllerV2> ().enabled = false;
            ResumeInt = 4;
        }

        ButtonSound.GetComponent<AudioSource> ().Play ();
        pauseDialog.SetActive (true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Re-enables only the controller recorded by paused. While ResumeInt is still 0, as before any
    /// pause, no vehicle is re-enabled. Setting time scale back to 1 lets Update's countdown
    /// continue.
    /// </summary>
    public void Resume ()
    {
        if (ResumeInt == 1) {
            Excavator.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (ResumeInt == 2) {
            Truck.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (ResumeInt == 3) {
            Roller.GetComponent<RCCCarControllerV2> ().enabled = true;
        } else if (ResumeInt == 4) {
            Painter.GetComponent<RCCCarControllerV2> ().enabled = true;
        }


        ButtonSound.GetComponent<AudioSource> ().Play ();
        Time.timeScale = 1;
        pauseDialog.SetActive (false);
    }



    /// <summary>
    /// Reloads the current scene by build index. Time scale is restored first because
    /// Time.timeScale persists across scene loads.
    /// </summary>
    public void Restart ()
    {
        ButtonSound.GetComponent<AudioSource> ().Play ();
        Time.timeScale = 1;
        SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
    }

    public void MainMenu ()
    {
        ButtonSound.GetComponent<AudioSource> ().Play ();
        Time.timeScale = 1;
        SceneManager.LoadScene (0);
    }

    /// <summary>
    /// Same as MainMenu, without the click sound.
    /// </summary>
    public void Exit ()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene (0);

    }


    /// <summary>
    /// LevelNumber is one-based while levels is zero-based, so levels[LevelNumber] is the next
    /// level's entry: finishing level 3 picks levels[3], which becomes level 4. The LevelController
    /// is found through an object named LevelManager, so that object must still be loaded when this
    /// runs.
    /// </summary>
    public void Next ()
    {
        ButtonSound.GetComponent<AudioSource> ().Play ();
        Time.timeScale = 1;
        LevelManager.Instance.currentLevel = GameObject.Find ("LevelManager").GetComponent<LevelController> ().levels [LevelManager.Instance.currentLevel.LevelNumber];
        // Uses the levelNum cached in Start, because currentLevel already points at the new entry.
        LevelManager.Instance.currentLevel.LevelNumber = levelNum + 1;
        Debug.Log ("Level Number : " + LevelManager.Instance.currentLevel.LevelNumber);
        SceneManager.LoadScene (2);

    }

    public void SelectLevel ()
    {
        ButtonSound.GetComponent<AudioSource> ().Play ();
        SceneManager.LoadScene (1);
    }


    void Update () {
        // Runs only while stopTimer is false. Once Timer freezes time, deltaTime is 0, so timer
        // stays at or below zero and the defeat branch runs again every frame.
        if (!stopTimer) {
            timer -= Time.deltaTime;
            Timer ();
        }
    }


    void Timer ()
    {
        if (timer > 0) {
            // The cast applies before the division, so both operations are on integers: timer
            // 125.7 becomes 125, giving min 2 and sec 5, shown as "02 : 05".
            min = (int)timer / 60;
            sec = (int)timer % 60;

            minsString = min.ToString ();
            secString = sec.ToString ();

            // Single digits get a leading zero; minutes of 100 or more print in full.
            if (sec < 10) {
                secString = "0" + secString;
            }
            if (min < 10) {
                minsString = "0" + minsString;
            }

            timeText.text = minsString + " : " + secString;
        } else {
            // Reached when the countdown is at or below zero: time is frozen, each enabled vehicle
            // controller is switched off and the defeat dialog is shown. No score or unlock is
            // recorded here.
            Time.timeScale = 0;
            if (Excavator.GetComponent<RCCCarControllerV2> ().enabled == true) {
                Excavator.GetComponent<RCCCarControllerV2> ().enabled = false;
            }
            if (Truck.GetComponent<RCCCarControllerV2> ().enabled == true) {
                Truck.GetComponent<RCCCarControllerV2> ().enabled = false;
            }
            if (Roller.GetComponent<RCCCarControllerV2> ().enabled == true) {
                Roller.GetComponent<RCCCarControllerV2> ().enabled = false;
            }
            if (Painter.GetComponent<RCCCarControllerV2> ().enabled == true) {
                Painter.GetComponent<RCCCarControllerV2> ().enabled = false;
            }

            DefeatDialogue.SetActive (true);
        }
    }
}
