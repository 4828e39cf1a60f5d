/*
 * Each frame, reads the saved controller choice and shows either the steering object or the right
 * and left pair, hiding the other.
 */
using System.Xml.XPath;
using UnityEngine;
using UnityEngine.UI;

public class ControlSwitch : MonoBehaviour 
{
    private int value;
	public GameObject steering;
	public GameObject right;
	public GameObject left;


	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
        // A missing key reads as 0, so steering shows by default.
        value = PlayerPrefs.GetInt(Constants.Controllers);


        if(value == 0)
        {
            steering.SetActive(true);
            right.SetActive(false);
            left.SetActive(false);
        }

        // Any value other than 0 or 1 leaves all three objects as they were.
        if(value == 1)
        {
            steering.SetActive(false);
            right.SetActive(true);
            left.SetActive(true);
        }
	}
}
