/*
 * Spins this object 5 degrees per frame about X while the parent trafficVehicleController reports
 * moving.
 */
using UnityEngine;

public class rotateVehicleTire : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(GetComponentInParent<trafficVehicleController>().moving)
		{
			transform.Rotate(new Vector3(5,0,0));
		}
	}
}
