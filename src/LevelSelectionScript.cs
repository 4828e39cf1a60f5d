/*
 * Drives the level-selection screen. Start reads the highest unlocked level from the MaxLevel
 * preference, seeding 1 on first run. It shows every lock panel, then hides the first
 * HighestLevelTobeUnlocked of them. SelectLevel records the chosen level and loads the Objective
 * scene, or shows LockBG for a locked level. Each handler plays the root object's AudioSource
 * first.
 */
using UnityEngine;

public class LevelSelectionScript : MonoBehaviour {

    [Space(10)]

    [Space(10)]



    public GameObject LockBG;

    public GameObject[] lockPanel;




    public void Select()
    {
        transform.root.gameObject.GetComponent<AudioSource>().Play();

        Application.LoadLevel("Objective");


    }
    public void ok()
    {
        transform.root.gameObject.GetComponent<AudioSource>().Play();

        LockBG.gameObject.SetActive(false);
    }
    public void back()
    {
        transform.root.gameObject.GetComponent<AudioSource>().Play();

        Application.LoadLevel("Bus_Selection");
    }

    public void SelectLevel(int LevelButtonNo)
    {
        transform.root.gameObject.GetComponent<AudioSource>().Play();
        // Level numbers are 1-based. With MaxLevel 3, buttons 1 to 3 load and button 4 shows the
        // lock.
        if (LevelButtonNo <= Constants.HighestLevelTobeUnlocked)
        {
            Constants.currentLevel = LevelButtonNo;
            print("loading new level..");
            Select();
        }
        else
        {
            LockBG.gameObject.SetActive(true);
        }
        
    }
    
    void Awake()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);

    }

    void Start()
    {

        if (!PlayerPrefs.HasKey("MaxLevel"))
        {
            PlayerPrefs.SetInt("MaxLevel", 1);
            Constants.HighestLevelTobeUnlocked = 1;
        }

        Constants.HighestLevelTobeUnlocked = PlayerPrefs.GetInt("MaxLevel");

        Constants.currentLevel = Constants.HighestLevelTobeUnlocked;

        LockBG.gameObject.SetActive(false);
        for (int i = 0; i < lockPanel.Length; i++)
        {
            lockPanel[i].SetActive(true);
        }
        // lockPanel[i] belongs to level i+1, so the array needs at least HighestLevelTobeUnlocked
        // entries.
        for (int i = 0; i < Constants.HighestLevelTobeUnlocked; i++)
        {
            print("once 1");
            lockPanel[i].SetActive(false);
        }



    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.back();
        }
    }


}
