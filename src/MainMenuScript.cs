/*
 * Handles the main menu buttons, each of which plays this object's AudioSource before loading a
 * scene, opening a URL, quitting or closing the exit panel. Awake loads the start and exit
 * interstitial ads. Start restores the rated flag and shows the banner and the start ad. Escape
 * opens the exit panel, whose Yes and No buttons quit or close it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	
    public Image MenuBG;



    public GameObject ExitBG;



    void Awake()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
        MoPubAds.loadAd(MoPubAds._interstitialOnExit);
    }
    public void Play()
    {
        GetComponent<AudioSource>().Play();

        Application.LoadLevel("Bus_Selection");

    }

    public void MoreApps()
    {
        GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void FeedBack()
    {
        GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.coachbus&hl=en");

    }

    public void Yes()
    {
        GetComponent<AudioSource>().Play();
        Application.Quit();
    }
    public void No()
    {
        GetComponent<AudioSource>().Play();
        ExitBG.gameObject.SetActive(false);
    }
    public void Settings()
    {
        GetComponent<AudioSource>().Play();
        Application.LoadLevel("Settings");
    }
    public void GoBack2MainMenu()
    {
        GetComponent<AudioSource>().Play();
        Application.LoadLevel("Main_Menu");
    }
    void Start()
    {
        // A stored 1 sets ratedUS and any other stored value clears it. A missing key is stored as
        // 0, and ratedUS keeps its current value.
        if (PlayerPrefs.HasKey("RatedUs"))
        {

            if (PlayerPrefs.GetInt("RatedUs") == 1)
            {
                Constants.ratedUS = true;
            }
            else
            {
                Constants.ratedUS = false;
            }
        }
        else
        {
            PlayerPrefs.SetInt("RatedUs", 0);
        }


        ExitBG.gameObject.SetActive(false);

        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
        MoPubAds.showBanner();
        MoPubAds.showAd(MoPubAds._interstitialOnStartId);
    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // Escape only shows the panel; quitting waits for Yes.
            ExitBG.gameObject.SetActive(true);

            MoPubAds.showAd(MoPubAds._interstitialOnExit);
        }
    }
}
