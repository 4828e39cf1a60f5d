/*
 * Plays or stops this object's AudioSource on request, and silences it at start and whenever the
 * object is re-enabled.
 */
using UnityEngine;

public class playHornSound : MonoBehaviour {

	public void playHorn()
	{
		GetComponent<AudioSource>().Play();
	}

	public void stopHorn()
	{
		GetComponent<AudioSource>().Stop();
	}

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Stop();
	}

	void OnEnable()
	{
		GetComponent<AudioSource>().Stop();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
