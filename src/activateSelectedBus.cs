/*
 * Shows only the chosen bus in a level and toggles its rear camera. Start hides every vehicle and
 * camera and activates vehicles[currentVehicle]. ShowBackLight turns that bus's camera on only
 * while the dashboard is visible, and Update keeps the dashboard matching Constants.showDashBoard.
 */
using UnityEngine;

public class activateSelectedBus : MonoBehaviour {
	
	public GameObject[] vehicles;
	public GameObject[] backCams;
	public GameObject dashBoard;
	
	void Start () {
		// Each level starts with every rear camera off and the dashboard shown.
		Constants.ShowBackLight = false;
		Constants.showDashBoard = true;
		
		for (int i = 0; i < vehicles.Length; i++){
			vehicles[i].SetActive(false);
		}
		
		for (int i = 0; i < backCams.Length; i++){
			backCams[i].SetActive(false);
		}
		
		vehicles[Constants.currentVehicle].SetActive(true);
	}//---------------------------
	
	public void ShowBackLight()
	{
		Constants.ShowBackLight = true;
		// The flag is set even when the dashboard is hidden, but the camera object itself stays
		// off.
		if (dashBoard.activeSelf){
			backCams[Constants.currentVehicle].SetActive(true);
		}
	}//---------------------------
	
	public void HideBackLight()
	{
		Constants.ShowBackLight = false;
		backCams[Constants.currentVehicle].SetActive(false);
	}//---------------------------
	
	void Update () {
		dashBoard.SetActive(Constants.showDashBoard);
	}
}
