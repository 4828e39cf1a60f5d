/*
 * Stores the language choice, 0 or 1, in Constants.language and the Language preference. It shows
 * the button indexed by the current value. Start restores the saved value, storing 0 on first run,
 * and selectChinese and selectEnglish switch it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLanguage : MonoBehaviour {



	public Button[] languageButtons;



	// Use this for initialization



	void Start () {
		languageButtons[0].gameObject.SetActive(false);
		languageButtons[1].gameObject.SetActive(false);


        if (PlayerPrefs.HasKey("Language"))
        {
            Constants.language = PlayerPrefs.GetInt("Language");
            // The stored value indexes the button array, so it must be 0 or 1.
            languageButtons[Constants.language].gameObject.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("Language", 0);
            languageButtons[0].gameObject.SetActive(true);
        }









	}

	// Update is called once per frame
	void Update () {

	}
    public void selectChinese()
    {
        transform.root.gameObject.GetComponent<AudioSource>().Play();
        Constants.language = 1;
        PlayerPrefs.SetInt("Language", 1);
        languageButtons[0].gameObject.SetActive(false);
        languageButtons[1].gameObject.SetActive(true);
    }
	public void selectEnglish()
	{
        transform.root.gameObject.GetComponent<AudioSource>().Play();
        Constants.language = 0;
		PlayerPrefs.SetInt("Language", 0);
		languageButtons[1].gameObject.SetActive(false);
		languageButtons[0].gameObject.SetActive(true);
	}
}
