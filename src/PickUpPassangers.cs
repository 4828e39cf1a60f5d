/*
 * Manages one passenger pickup stop. Start shows the waiting kids (three with showMother,
 * otherwise four), hides the drop point and resets the checkpoint globals. Once
 * Constants.vehicleParked turns true, Update calls ActivateParkingCam a single time, which
 * switches to the vehicle's parking camera and disables driving. hideChildren then starts each
 * kid's moveTowardsBus movement, hides the kids after four seconds, restores controls and physics,
 * and marks the pickup done. Update also reveals DropPoint when noCheckPoint is set or
 * checkpointCounter reaches totalCheckPoints.
 */
using UnityEngine;
using System.Collections;

public class PickUpPassangers : MonoBehaviour {

    public bool active = true;

    public GameObject DropPoint;

    public bool showMother;

    private GameObject ParkingCam;

    private GameObject vehicleManager;

    public GameObject ControlDisableLayer;
    public GameObject vehicleControls;

    public GameObject progressBar;
    public GameObject[] kids;

    private GameObject Vehicle;


    /// <summary>
    /// Limits the parked handling to one run per stop, even if vehicleParked stays true.
    /// </summary>
    private bool oneTimeFlag = true;
	// Use this for initialization
	void Start () {
        DropPoint.SetActive(false);

        if (showMother)
        {
            for (int i = 0; i < 3; i++)
            {
                kids[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                kids[i].SetActive(true);
            }
        }

        Constants.noCheckPoint = false;
        
        // The counter starts at -1. Update compares it with totalCheckPoints to decide when to
        // reveal the drop point.
        Constants.checkpointCounter = -1;
        ControlDisableLayer.SetActive(false);
        progressBar.SetActive(false);
        vehicleManager = GameObject.Find("VehicleManager");
        // The parking camera is the VehicleManager's cams entry at Constants.currentVehicle, so a
        // VehicleManager object must exist in the scene.
        ParkingCam = vehicleManager.GetComponent<EVP.VehicleManager>().cams[Constants.currentVehicle];
    }
    
    // Update is called once per frame
    void Update () {
	
	    if(Constants.vehicleParked && oneTimeFlag){
                ActivateParkingCam();
                oneTimeFlag = false;
        }

        if (Constants.noCheckPoint)
        {
            //dropping off point
            DropPoint.SetActive(true);
            print("=====");
            Constants.StartCheckpoint = false;
            Constants.end = true;
            Constants.noCheckPoint = false;
        }
        if (Constants.checkpointCounter == Constants.totalCheckPoints)
        {
            print("======droper====");
            //destination reached
            DropPoint.SetActive(true);
            Constants.StartCheckpoint = false;
            Constants.end = true;
        }
    }

        /// <summary>
        /// Freezes the car by making its Rigidbody kinematic and covers the controls; hideChildren
        /// undoes both.
        /// </summary>
        public void showProgressBar(){
        progressBar.SetActive(true);
        ControlDisableLayer.SetActive(true);
        Vehicle = vehicleManager.GetComponent<EVP.VehicleManager>().getCar();
        Vehicle.GetComponent<Rigidbody>().isKinematic = true;

        GetComponent<AudioSource>().Play();

        Constants.ShowBackLight = true;


    }





    private IEnumerator hideChildren()
    {
        int shown = showMother ? 3 : 4;
        for(int i =0;i<shown;i++){
            kids[i].GetComponent<moveTowardsBus>().moveSpeed = 0.05f;
            kids[i].GetComponent<moveTowardsBus>().move = true;
            
         }
        for(int i =0;i<shown;i++){
         kids[i].GetComponent<CapsuleCollider>().enabled = false;
          
      }
      
        yield return new WaitForSeconds(4f);

        for (int i = 0; i < shown; i++)
        {
            kids[i].SetActive(false);
        }


        
        
        // vehicleParked is cleared here and again at the end. oneTimeFlag already stops this stop
        // from reacting a second time.
        Constants.vehicleParked = false;
        ParkingCam.SetActive(false);
        Constants.Droppassengers = true;

        GetComponent<AudioSource>().Play();


        Constants.animate = false;
        print("Close doors");

        Constants.ShowBackLight = false;

        Constants.showDashBoard = true;
        // Vehicle is assigned only in showProgressBar, so that method must run before the pickup
        // finishes.
        Vehicle.GetComponent<Rigidbody>().isKinematic = false;
        ControlDisableLayer.SetActive(false);
       vehicleControls.SetActive(true);


        Constants.one = true;
        // Repeats Update's drop-point check so the last stop reveals the drop point right away.
        if (Constants.checkpointCounter == Constants.totalCheckPoints)
        {
            DropPoint.SetActive(true);
            print("adsasdas");
            Constants.StartCheckpoint = false;
            Constants.end = true;
        }
        active = false;
        Constants.kidsPicked = true;
        Constants.vehicleParked = false;

        // Removes this stop's minimap marker once it has been served.
        GetComponent<bl_MiniMapItem>().DestroyItem(true);

    }
    public void ActivateParkingCam()
    {
        progressBar.SetActive(false);
        vehicleManager.GetComponent<EVP.VehicleStandardInput>().hookAccelrateAxisZero();

        Constants.showDashBoard = false;
        ParkingCam.SetActive(true);
        print("open doors");
        GetComponent<AudioSource>().Play();


        Constants.pickUppassengers = true;

        Constants.animate = true;

        ControlDisableLayer.SetActive(true);
        vehicleControls.SetActive(false);

        StartCoroutine(hideChildren());
    }

}
