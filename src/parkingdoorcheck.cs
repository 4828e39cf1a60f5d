/*
 * Sets Constants.trueParking when a collider tagged cardoor enters, and clears it when any
 * collider leaves.
 */
using UnityEngine;

public class parkingdoorcheck : MonoBehaviour {
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "cardoor")
		{
			Constants.trueParking = true;
			print ("true park =" + Constants.trueParking);
		}

	}
	void OnTriggerExit(Collider col)
	{
		Constants.trueParking = false;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
