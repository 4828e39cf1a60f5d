/*
 * Runs the in-level UI and the end-of-level flow. Start resets the shared gameplay flags and shows
 * only the driving controls and minimap. Update polls Constants.levelFailed and levelCompleted,
 * clearing each after handling it once. It opens the pause menu on Escape unless a dialog is up or
 * the level has ended. Completion unlocks a level, grades stars from hits and remaining time, adds
 * the bonus to the saved currency and later sets Constants.ending. Either outcome may show the
 * rating prompt, which freezes time until it is answered.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneInputManager : MonoBehaviour {

    /// <summary>
    /// Once set, these flags stay true for the rest of the scene and block the Escape pause.
    /// </summary>
    private bool levelFCheck;
    private bool levelCompCheck;

  



    public GameObject vehicleControls,miniMap, PauseMenu, LevelFailedBG, LevelCompletedBG, LetUSKnowBG;



    public int StarCost;
    public Text stars, starstotal, time, TimeTotal, starcost, finaltotal, showOnCanvasStars;

    void Awake()
    {



        MoPubAds.loadAd(MoPubAds._interstitialOnPause);
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
    }
    void Start()
    {
        

        Constants.tyreParked = 0;
        Constants.parkingTyreCount = 0;
        Constants.vehicleParked = false;
        Constants.hitCount = 0;
        Constants.GameOver = false;
        Constants.Paused = false;
        Constants.levelFailed = false;
        Constants.levelCompleted = false;

        StartCoroutine(showtime());

       
        MoPubAds.hideBanner();
        vehicleControls.SetActive(true);
        miniMap.SetActive(true);

        LetUSKnowBG.gameObject.SetActive(false);

        LevelCompletedBG.gameObject.SetActive(false);
        LevelFailedBG.gameObject.SetActive(false);
        PauseMenu.gameObject.SetActive(false);
    }
    private IEnumerator showtime()
    {
        yield return new WaitForSeconds(2f);
        // This is half the level time in seconds, the same threshold getstars uses to split three
        // or two stars from one; ActualTime 180 shows "90 sec".
        float time = Constants.ActualTime / 2;
        print("time show" + time);

 
        showOnCanvasStars.text = time.ToString() + " sec";


    }

    private IEnumerator LetUSKnow()
    {

        yield return new WaitForSeconds(1.0f);

        // timeScale 0 freezes the game behind the prompt, and each answer button sets it back to
        // 1. The preceding 1-second wait runs in scaled time, so it can't elapse while the game is
        // paused.
        Time.timeScale = 0;





        LetUSKnowBG.gameObject.SetActive(true);
    }
    private IEnumerator SetLevelComp()
    {

        yield return new WaitForSeconds(1.0f);
        vehicleControls.SetActive(false);
        miniMap.SetActive(false);
        LevelCompletedBG.gameObject.SetActive(true);


        // timeScale is set to 1 before the scaled 2-second wait, which would never finish at
        // timeScale 0.
        Time.timeScale = 1;


        yield return new WaitForSeconds(2f);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.hideBanner();


        // The prompt appears only from level 3 on, and only until the player rates or declines.
        if (!(Constants.ratedUS) && Constants.currentLevel > 2)
        {
            StartCoroutine(LetUSKnow());
        }
    }
    public void levelCompleted()
    {
        Constants.GameOver = true;

        StartCoroutine(SetLevelComp());
        // Raises the highest unlocked level by one, whichever level was just played, up to 20.
        // Once the cap is reached, it flags all levels completed instead.
        if (Constants.HighestLevelTobeUnlocked < 20)
        {
            Constants.HighestLevelTobeUnlocked++;

            PlayerPrefs.SetInt("MaxLevel", Constants.HighestLevelTobeUnlocked);
        }
        else
        {
            Constants.AlllevelsCompleted = true;
        }
    }
    public void getstars()
    {


        // Example with MaxHitss 10 and ActualTime 180: finishing with 90 or more seconds left and
        // at most 5 hits scores 3 stars, and more hits scores 2. Under 90 seconds scores 1
        // regardless of hits.
        float maxhits = Constants.MaxHitss / 2f;
        float aTime = Constants.ActualTime / 2;
        if (Constants.remainingTime >= aTime)
        {


            if (Constants.hitCount <= maxhits)
            {
                PlayerPrefs.SetInt("Stars" + Constants.currentLevel, 3);
            }
            if (Constants.hitCount > maxhits)
            {
                PlayerPrefs.SetInt("Stars" + Constants.currentLevel, 2);
            }

        }
        else
        {
            PlayerPrefs.SetInt("Stars" + Constants.currentLevel, 1);

        }




    }
    public void BonusCalculation()
    {
        getstars();
        print("hits " + Constants.hitCount + "  -time left  " + Constants.remainingTime);
        // Reads back the stars that getstars just saved for this level.
        stars.text = PlayerPrefs.GetInt("Stars" + Constants.currentLevel).ToString();
        starcost.text = " x      " + StarCost.ToString();

        int checkstars = PlayerPrefs.GetInt("Stars" + Constants.currentLevel);

        int startotal = checkstars * StarCost;
        TimeTotal.text = "     =    " + startotal.ToString();

        time.text = Constants.remainingTime.ToString();
        starstotal.text = "   +   " + startotal.ToString();

        // The bonus is stars times StarCost plus whole remaining seconds: 3 stars, StarCost 100
        // and 45.5 s left give 345.
        int final = startotal + (int)Constants.remainingTime;
        finaltotal.text = "     =    " + final.ToString();

        int old = PlayerPrefs.GetInt(Constants.virtualcurrency);

        // Adds the bonus to the saved currency total stored under the key in
        // Constants.virtualcurrency.
        PlayerPrefs.SetInt(Constants.virtualcurrency, old + final);

        StartCoroutine(waitabit());
    }
    private IEnumerator waitabit()
    {
        yield return new WaitForSeconds(2.0f);
        Constants.ending = true;
    }
    public void levelFailed()
    {
        Constants.GameOver = true;
        vehicleControls.SetActive(false);
        miniMap.SetActive(false);
        LevelFailedBG.gameObject.SetActive(true);

        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.hideBanner();


        if (!(Constants.ratedUS) && Constants.currentLevel > 2)
        {
            StartCoroutine(LetUSKnow());
        }

    }
    public void RateUS()
    {
        GetComponent<AudioSource>().Play();
        Constants.ratedUS = true;
        PlayerPrefs.SetInt("RatedUs", 1);
        LetUSKnowBG.gameObject.SetActive(false);


        Time.timeScale = 1;

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.schoolbus&hl=en");
    }
    public void NoThanks()
    {
        GetComponent<AudioSource>().Play();
        Constants.ratedUS = true;
        PlayerPrefs.SetInt("RatedUs", 1);
        LetUSKnowBG.gameObject.SetActive(false);

        Time.timeScale = 1;
    }
    public void RemindMeLater()
    {
        GetComponent<AudioSource>().Play();
        LetUSKnowBG.gameObject.SetActive(false);

        Time.timeScale = 1;
    }
    public void Resume()
    {
        Constants.Paused = false;
        GetComponent<AudioSource>().Play();
        Time.timeScale = 1;
        PauseMenu.gameObject.SetActive(false);
    }
    public void Next()
    {
         
        GetComponent<AudioSource>().Play();

        print("next1" + Constants.currentLevel);
        // Advances whenever the current level isn't above the highest unlocked one, then reloads
        // the briefing scene.
        if (Constants.currentLevel <= Constants.HighestLevelTobeUnlocked)
        {
            Time.timeScale = 1;
            Constants.currentLevel++;

            Application.LoadLevel("Objective");
            print("next2" + Constants.currentLevel);
        }
        
    }
    public void Restart()
    {
        Time.timeScale = 1;
        GetComponent<AudioSource>().Play();

        // Reloads the active scene by index, which reruns Start and resets the shared flags.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void MainMenu()
    {
        GetComponent<AudioSource>().Play();

        Application.LoadLevel("Bus_Selection");
    }
    public void Pause()
    {
        Constants.Paused = true;

        GetComponent<AudioSource>().Play();
        // Resume undoes this timeScale and the Paused flag; GPAudioController reacts to Paused by
        // silencing audio.
        Time.timeScale =0f;
        PauseMenu.gameObject.SetActive(true);
        MoPubAds.showAd(MoPubAds._interstitialOnPause);

    }



    void Update()
    {


        if (Constants.levelFailed)
        {

            levelFailed();
            levelFCheck = true;
            // Clearing the flag after handling it keeps levelFailed from rerunning every frame.
            Constants.levelFailed = false;
        }

        if (Constants.levelCompleted)
        {

            levelCompleted();
            BonusCalculation();
            levelCompCheck = true;
            Constants.levelCompleted = false;
        }



        if (!Constants.dialog)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!(levelFCheck || levelCompCheck))
                {
                    Pause();
                }

            }
        }





        
    }
}
