using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Serves as both the singleton holder (Instance.currentLevel) and the per-level data stored in
/// LevelController.levels.
/// </summary>
[System.Serializable]
public class LevelManager
{

    static LevelManager instance;

    [HideInInspector]
    public LevelManager currentLevel;
    [HideInInspector]
    public int LevelNumber;
    public int TimeInSeconds;
    public HorsePaths path;

    // Make constructor private so that the class cannot be
    // instantiated from outside.
    LevelManager() {}

    // Provide a public accessor for the singleton instance.
    public static LevelManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LevelManager();
            }
            return instance;
        }
    }

}

public class LevelController : MonoBehaviour
{

    public GameObject[] Locks;
    public GameObject Loading;
    public LevelManager[] levels;

    public GameObject OnButtonClick;

    static LevelController kept;

    // Use this for initialization
    void Start()
    {
        // Kept alive across scene loads, so the gameplay scene can find it by name for Next. The
        // one kept from an earlier visit, whose scene objects are gone, is destroyed.
        if (kept)
            Destroy(kept.gameObject);
        kept = this;
        DontDestroyOnLoad(transform.gameObject);

        // A missing key reads as 0, so level 1 always counts as open. Higher values are capped at
        // 9.
        if (PlayerPrefs.GetInt("OpenLevels") == 0)
        {
            PlayerPrefs.SetInt("OpenLevels", 1);
        }

        if (PlayerPrefs.GetInt("OpenLevels") >= 10)
        {
            PlayerPrefs.SetInt("OpenLevels", 9);

        }

        // Hides one lock for each open level after the first. For example, with OpenLevels at 3,
        // Locks[0] and Locks[1] are hidden.
        for (int i = 1; i < PlayerPrefs.GetInt("OpenLevels"); i++)
        {
            Locks[i - 1].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);

    }



    public void GamePlay(int levelNum)
    {
        // levelNum is one-based (button number), while the array is zero-based.
        LevelManager.Instance.currentLevel = levels[levelNum - 1];
        LevelManager.Instance.currentLevel.LevelNumber = levelNum;
        OnButtonClick.GetComponent<AudioSource>().Play();
        Loading.SetActive(true);
        SceneManager.LoadScene(2);
        
    }

    public void Back()
    {
        OnButtonClick.GetComponent<AudioSource>().Play();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }



}
