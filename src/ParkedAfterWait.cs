using UnityEngine;

public class ParkedAfterWait : MonoBehaviour {
    // Use this for initialization
    void Start () {
        Constants.vehicleParked = false;
    }
   

    

    /// <summary>
    /// Marking the vehicle parked triggers the parking camera in PickUpPassangers.Update.
    /// </summary>
    public void SetParked()
    {
        Constants.vehicleParked = true;


    }
    // Update is called once per frame
    void Update () {
	
	}
}
