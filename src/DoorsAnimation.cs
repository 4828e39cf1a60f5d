/*
 * Opens and closes the doors of the current bus in response to two one-shot flags in Constants.
 * When pickUppassengers is set, the next Update plays an open clip on both doors of the bus at
 * index currentVehicle and then clears the flag. When Droppassengers is set, that bus's doors are
 * closed and that flag is cleared. Each door array needs at least two entries, with Animation
 * components that hold the named clips.
 */
using UnityEngine;

public class DoorsAnimation : MonoBehaviour
{

    public GameObject[] Bus1doors;
    public GameObject[] Bus2doors;
    public GameObject[] Bus3doors;
    public GameObject[] Bus4doors;


    // Use this for initialization
    void Start ()
	{
	  
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Constants.pickUppassengers)
        {
            if(Constants.currentVehicle==0)
            {
                Bus1doors[0].GetComponent<Animation>().Play("Door_open");
                Bus1doors[1].GetComponent<Animation>().Play("Door_open");

               

            }
            if (Constants.currentVehicle == 1)
            {
                Bus2doors[0].GetComponent<Animation>().Play("open_door2");
                Bus2doors[1].GetComponent<Animation>().Play("Door_open");
            }
            if(Constants.currentVehicle == 2)
            {
                // Bus 3's doors are shown for the open clip and hidden again on drop, instead of
                // playing a close clip.
                Bus3doors[0].SetActive(true);
                Bus3doors[1].SetActive(true);
                Bus3doors[0].GetComponent<Animation>().Play("Door_open");
                Bus3doors[1].GetComponent<Animation>().Play("Door_open");

            }
            if (Constants.currentVehicle == 3)
            {
                Bus4doors[0].GetComponent<Animation>().Play("open_door2");
                Bus4doors[1].GetComponent<Animation>().Play("Door_open");
            }
            // Clearing the flag makes each request run once; a vehicle index outside 0 to 3 clears
            // it without moving any door.
            Constants.pickUppassengers = false;
        }

        if(Constants.Droppassengers)
        {
            if (Constants.currentVehicle == 0)
            {
                print("reverse ");
                Bus1doors[1].GetComponent<Animation>().Play("close_door");
                // The first door is closed by resetting its rotation on the bus to zero rather than
                // by a clip, while the second door plays close_door.
                Bus1doors[0].transform.localRotation = Quaternion.Euler(0,0,0);
                
            }
            if (Constants.currentVehicle == 1)
            {
                print("reverse 1");
                Bus2doors[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                Bus2doors[1].GetComponent<Animation>().Play("close_door");
            }
            if (Constants.currentVehicle == 2)
            {
                Bus3doors[0].SetActive(false);
                Bus3doors[1].SetActive(false);

            

            }
            if (Constants.currentVehicle == 3)
            {
                print("reverse 4");
                Bus4doors[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                Bus4doors[1].GetComponent<Animation>().Play("close_door");
            }
            Constants.Droppassengers = false;
        }


	}

   
}
