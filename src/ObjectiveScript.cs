/*
 * Shows the briefing screen for Constants.currentLevel. Start fills the level label and a 20-entry
 * objectives table, then picks the text by Constants.language. ok shows the loading panel and
 * hands the level number to Constants.LoadGameLevel. back returns to level selection, and Escape
 * loads the bus selection scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectiveScript : MonoBehaviour {

    public Text levell;
    public Image loadingBG;

    [Space(10)]
     private string[] objectives = new string[20];
     public Text ObjectiveText;

	public AudioClip okSound;



    void Awake()
    {

    }
   

    public void ok()
    {
        GetComponent<AudioSource>().PlayOneShot(okSound);
        // Start hides loadingBG, and ok is the only place that shows it.
        loadingBG.gameObject.SetActive(true);
        Constants.LoadGameLevel(Constants.currentLevel);
    }
    public void back()
    {
		GetComponent<AudioSource>().PlayOneShot(okSound);
        Application.LoadLevel("Level_Selection");
    }
    
	void Start () {
        MoPubAds.showBanner();
        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
        levell.text = "LEVEL  #  " + Constants.currentLevel;
        // The gameplay scene sets timeScale to 0 on pause and for the rating prompt, and the value
        // persists across scene loads, so it is reset to 1 here.
        Time.timeScale = 1.0f;
        loadingBG.gameObject.SetActive(false);





        // All 20 entries hold the same sentence.
        objectives[0] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[1] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[2] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[3] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[4] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[5] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[6] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[7] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[8] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[9] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[10] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[11] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[12] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[13] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[14] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[15] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[16] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[17] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[18] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";
        objectives[19] = "PICK UP PASSENGERS FROM BUS STOP AND DROP THEM ON THEIR DESTINATION.";

        // Language 0 picks the per-level text; for example, level 1 reads objectives[0]. Any other
        // value gets one fixed Chinese sentence for every level.
        if (Constants.language == 0)
        {
            ObjectiveText.text = objectives[Constants.currentLevel-1];
        }
        else
        {
            ObjectiveText.text = "从巴士车站接到儿童并送到校车车站";
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Unlike back, Escape skips level selection and goes straight to bus selection.
            Application.LoadLevel("Bus_Selection");
        }
    }
}
