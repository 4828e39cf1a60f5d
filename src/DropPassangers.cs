/*
 * Runs the drop-off that ends a level. Start hides the three kids and their colliders, the
 * progress bar and the control-blocking layer, and picks the parking camera for the current
 * vehicle. Once vehicleParked and kidsPicked are both true, Update calls ActivateParkingCam once:
 * it switches to that camera, sends the kids walking, signals the doors to open and disables
 * controls. hideChildren then waits, closes the doors, stops the kids and sets levelCompleted.
 * showProgressBar is a separate public call that freezes the bus and shows the bar.
 */
using UnityEngine;
using System.Collections;
using EVP;

public class DropPassangers : MonoBehaviour {

	public bool showMother = false;
    public GameObject ControlDisableLayer;

	public GameObject progressBar;
	public GameObject[] kids;
    public GameObject vehicleControls;


	/// <summary>
	/// Cleared after the first call, so ActivateParkingCam runs only once per scene.
	/// </summary>
	bool oneTimeFlag = true;
    public bool active = true;

    GameObject Vehicle;
    GameObject ParkingCam;
	GameObject vehicleManager;



	// Use this for initialization
	void Start ()
    {
		Constants.tyreParked = 0;

        // kids must have at least three entries, each with a CapsuleCollider and a moveTowardsBus
        // component.
        for (int j = 0; j < 3; j++)
        {
            kids[j].SetActive(false);
        }

       
        for (int j = 0; j < 3; j++)
        {
            kids[j].GetComponent<CapsuleCollider>().enabled=false;
        }
        ControlDisableLayer.SetActive(false);

		progressBar.SetActive (false);
		
		vehicleManager = GameObject.Find("VehicleManager");
		// VehicleManager's cams array must have an entry at currentVehicle, or this throws.
		ParkingCam = vehicleManager.GetComponent<EVP.VehicleManager> ().cams[Constants.currentVehicle];
	



	}	
	// Update is called once per frame
	void Update ()
    {
			
		if (Constants.vehicleParked && oneTimeFlag && Constants.kidsPicked)
        {
			ActivateParkingCam();
            oneTimeFlag = false;
        }
	}	

	public void showProgressBar()
    {
        progressBar.SetActive(true);
		ControlDisableLayer.SetActive (true);
		Vehicle = vehicleManager.GetComponent<VehicleManager> ().getCar ();
		// Making the body kinematic stops physics from moving the bus while the bar is shown.
		Vehicle.GetComponent<Rigidbody> ().isKinematic = true;

		GetComponent<AudioSource> ().Play ();
		Constants.ShowBackLight = true;
        Constants.timeStopage = true;

    }

	IEnumerator hideChildren()
	{
		
		// The kids get 2 seconds to walk before the camera and doors reset, and 1 more second
		// before the level is marked complete.
		yield return new WaitForSeconds(2.0f);
		ParkingCam.SetActive(false);
        Constants.Droppassengers = true;

        for (int i = 0; i < 3; i++)
        {
            kids[i].GetComponent<moveTowardsBus>().move = false;
        }
        yield return new WaitForSeconds(1.0f);
        Constants.ShowBackLight = false;
		Constants.showDashBoard = true;
        active = false;
        Constants.vehicleParked = false;

        Constants.levelCompleted = true;

       
    }

    public void ActivateParkingCam()
    {
        progressBar.SetActive(false);
        vehicleManager.GetComponent<VehicleStandardInput>().hookAccelrateAxisZero();
        Constants.showDashBoard = false;
		ParkingCam.SetActive(true);
        Constants.pickUppassengers = true;

        for (int j = 0; j < 3; j++)
        {
            kids[j].SetActive(true);
           
        }
    

        for (int j = 0; j < 3; j++)
        {
            kids[j].GetComponent<moveTowardsBus>().moveSpeed = 0.08f;
        }

        Constants.animate = true;
		
		
			
		GetComponent<AudioSource> ().Play ();
		ControlDisableLayer.SetActive (true);
        vehicleControls.SetActive(false);


        StartCoroutine(hideChildren());
    }
}
