/*
 * Shows two panels at start, then after four seconds pauses the game and opens the dialog; OnPress
 * clears Constants.dialog, closes everything and resumes time.
 */
using UnityEngine;
using System.Collections;

public class gamePlayObjective : MonoBehaviour {

public GameObject dialogbox;
public GameObject[] panel;

	// Use this for initialization
	void Start () {
		Constants.dialog = true;
		dialogbox.SetActive (false);
		panel [0].SetActive (true);
		panel [1].SetActive (true);
		StartCoroutine (Objective ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator Objective ()
	{
		yield return new WaitForSeconds (4.0f);
		// A timeScale of 0 freezes scaled time, so OnPress must restore it to 1 for play to
		// continue.
		Time.timeScale = 0;
		dialogbox.SetActive (true);
	}

	public void OnPress()
	{
		Constants.dialog = false;
		dialogbox.SetActive (false);
		Time.timeScale = 1;
		panel [0].SetActive (false);
		panel [1].SetActive (false);
	}


}
