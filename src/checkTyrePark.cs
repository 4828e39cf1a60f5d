/*
 * Counts layer-9 colliders entering and leaving this trigger in the shared Constants.tyreParked.
 * Once eight are inside while parkingdoorcheck has set trueParking, it starts the progress bar of
 * the parent PickUpPassangers or DropPassangers.
 */
using UnityEngine;

public class checkTyrePark : MonoBehaviour {
	
	void OnTriggerEnter(Collider col)
	{
		Debug.Log("On Trigger Enter :" + col.gameObject.tag);
		if (col.gameObject.layer == 9) {//true parking
			Constants.tyreParked++;


		}
		// Clearing trueParking afterwards makes the bar start only once until the door trigger
		// sets it again. The count is shared by every such trigger, so the eight can come from
		// several boxes.
		if (Constants.tyreParked >= 8 && Constants.trueParking) {
			if (GetComponentInParent<PickUpPassangers> ()) {
				GetComponentInParent<PickUpPassangers> ().showProgressBar ();
			} else if (GetComponentInParent<DropPassangers> ()) {
				GetComponentInParent<DropPassangers> ().showProgressBar ();
			}
			Constants.trueParking = false;

		}

	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.layer == 9)
		{//true parking back from box
			Constants.tyreParked--;
			
			
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GetComponentInParent<PickUpPassangers> ()) {
			if (!GetComponentInParent<PickUpPassangers> ().active) {
				gameObject.SetActive (false);
			}
		} else if (GetComponentInParent<DropPassangers> ()) {
			if (!GetComponentInParent<DropPassangers> ().active) {
				gameObject.SetActive (false);
			}
		}
	}



}
