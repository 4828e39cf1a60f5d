/*
 * Every frame, shows all backLights objects when Constants.ShowBackLight is set and hides them
 * otherwise, so that flag alone controls them.
 */
using UnityEngine;

public class backLightOn : MonoBehaviour {

	public GameObject[] backLights;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Constants.ShowBackLight)
		{
			for (int i = 0; i < backLights.Length; i++) 
			{
				backLights [i].SetActive (true);
			}
		}
		else
		{
			for (int i = 0; i < backLights.Length; i++) 
			{
				backLights [i].SetActive (false);
			}
		}
	}
}
