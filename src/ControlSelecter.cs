/*
 * Stores the player's control choice under the Controllers PlayerPrefs key: Start writes 0 if the
 * key is unset, and Steering or Keycontrolls play a click sound and write 0 or 1.
 */
using UnityEngine;

public class ControlSelecter : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        if (!PlayerPrefs.HasKey(Constants.Controllers))
        {
            PlayerPrefs.SetInt(Constants.Controllers, 0);
        }

    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void Steering()
    {
        GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt(Constants.Controllers,0);
    }

    public void Keycontrolls()
    {
        GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt(Constants.Controllers, 1);
    }
}
