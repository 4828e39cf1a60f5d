/*
 * Drives the bus selection screen. It shows one vehicle object at a time, keeps
 * Constants.currentVehicle as the shared selection cycling through 0 to 3, and reads each bus's
 * unlock flag from PlayerPrefs. Start seeds the flags so the first bus is always unlocked, then
 * shows the selected bus with its lock panel and status label. The next and previous handlers
 * refresh the same view. Select loads level selection only for an unlocked bus and otherwise opens
 * that bus's locked dialogue. Update rereads the flags every frame and toggles the next button.
 */
using UnityEngine;

public class VehicleSelectionScript : MonoBehaviour {
	
	
	public GameObject[] vehicles;
	/// <summary>
	/// Unlock state per vehicle, true only where the stored PlayerPrefs value is exactly 1.
	/// </summary>
	private bool[] vehicleUNLocked;
	public GameObject[] lockedDialouge;
	[Space(10)]
	public UnityEngine.UI.Text vehicleStatus;
	
	/// <summary>
	/// Raw PlayerPrefs values for the four bus keys. Indices 0 to 3 are written directly, so
	/// vehicles needs at least four entries.
	/// </summary>
	int[] unlockedBuses;
	
	public GameObject lockpanel;
	public GameObject paintLockedPanel;
	public GameObject tyresLockedPanel;
	public GameObject next;
	
	void Start () {
		lockpanel.SetActive(false);
		
		for (int i = 0; i < lockedDialouge.Length; i++){
			lockedDialouge[i].SetActive(false);
		}
		
		Constants.HighestLevelTobeUnlocked = PlayerPrefs.GetInt("MaxLevel");
		
		// The first bus is forced to unlocked on every visit. The other keys are created as 0 only
		// when absent, so a value already stored for them is kept.
		PlayerPrefs.SetInt(Constants.bus1, 1);
		
		if(!PlayerPrefs.HasKey(Constants.bus2)){PlayerPrefs.SetInt(Constants.bus2, 0);}
		if(!PlayerPrefs.HasKey(Constants.bus3)){PlayerPrefs.SetInt(Constants.bus3, 0);}
		if(!PlayerPrefs.HasKey(Constants.bus4)){PlayerPrefs.SetInt(Constants.bus4, 0);}
		
		for (int i = 0; i < vehicles.Length; i++){
			vehicles[i].SetActive(false);
		}
		
		vehicleUNLocked = new bool[vehicles.Length];
		
		for (int i = 0; i < vehicles.Length; i++){
			vehicleUNLocked[i] = false;
		}
		
		unlockedBuses = new int[vehicles.Length];
		
		unlockedBuses[0] = PlayerPrefs.GetInt(Constants.bus1);
		unlockedBuses[1] = PlayerPrefs.GetInt(Constants.bus2);
		unlockedBuses[2] = PlayerPrefs.GetInt(Constants.bus3);
		unlockedBuses[3] = PlayerPrefs.GetInt(Constants.bus4);
		
		
		for (int i = 0; i < vehicles.Length; i++){
			if (unlockedBuses[i] == 1)
			{
				vehicleUNLocked[i] = true;
			}
			else
			{
				vehicleUNLocked[i] = false;
			}
		}
		
		
		// currentVehicle must lie within vehicles; the lock panel is shown exactly when that bus
		// is not unlocked.
		vehicles[Constants.currentVehicle].SetActive(true);
		lockpanel.SetActive(!vehicleUNLocked[Constants.currentVehicle]);
		
		// Language 0 selects the English labels; any other value selects the alternate-language
		// labels.
		if (Constants.language == 0)
			vehicleStatus.text = vehicleUNLocked[Constants.currentVehicle] ? "UNLOCKED" : "LOCKED";
		else
			vehicleStatus.text = vehicleUNLocked[Constants.currentVehicle] ? "解锁" : "游戏锁定";

	}//---------------------------
	
	public void back () {
		
		// Each button handler first plays the AudioSource on the root object, then acts.
		transform.root.gameObject.GetComponent<AudioSource>().Play();
		
		Application.LoadLevel("Main_Menu");
	}//---------------------------
	
	public void Select () {
		
		transform.root.gameObject.GetComponent<AudioSource>().Play();
		
		if (vehicleUNLocked[Constants.currentVehicle]){
			Application.LoadLevel("Level_Selection");
		}
		else
		{
			// Dialogues are indexed from the second bus, so bus 1 opens lockedDialouge[0]. The
			// first bus is set to unlocked in Start and takes the load branch instead.
			lockedDialouge[Constants.currentVehicle -1].SetActive(true);
		}
	}//---------------------------
	
	public void ok () {
		
		transform.root.gameObject.GetComponent<AudioSource>().Play();
		
		// Closes the dialogue Select opened, using the same minus-one index.
		lockedDialouge[Constants.currentVehicle -1].SetActive(false);
		
	}//---------------------------
	
	public void ShowNextVehicle () {
		
		// Changing bus hides the paint and tyre locked panels so they are not left over a
		// different bus.
		paintLockedPanel.SetActive(false);
		tyresLockedPanel.SetActive(false);
		
		transform.root.gameObject.GetComponent<AudioSource>().Play();
		
		// Wraps 3 back to 0, so the cycle is fixed at four buses whatever vehicles.Length is.
		if (Constants.currentVehicle == 3){
			Constants.currentVehicle = 0;
		}
		else{
			Constants.currentVehicle ++;
		}
		
		for (int i = 0; i < vehicles.Length; i++){
			vehicles[i].SetActive(false);
		}
		
		vehicles[Constants.currentVehicle].SetActive(true);
		
		if (vehicleUNLocked[Constants.currentVehicle])
		{
			lockpanel.SetActive(false);
			
			if (Constants.language == 0)
				vehicleStatus.text = "UNLOCKED";
			else
				vehicleStatus.text = "解锁";
		}
		else
		{
			lockpanel.SetActive(true);
			
			if (Constants.language == 0)
				vehicleStatus.text = "LOCKED";
			else
				vehicleStatus.text = "游戏锁定";
			
		}
		
	}//---------------------------
	
	public void ShowPrevVehicle () {
		
		paintLockedPanel.SetActive(false);
		tyresLockedPanel.SetActive(false);
		
		transform.root.gameObject.GetComponent<AudioSource>().Play();
		
		// Wraps 0 to 3, the reverse of ShowNextVehicle.
		if (Constants.currentVehicle == 0){
			Constants.currentVehicle = 3;
		}
		else{
			Constants.currentVehicle --;
		}
		
		for (int i = 0; i < vehicles.Length; i++){
			vehicles[i].SetActive(false);
		}
		
		vehicles[Constants.currentVehicle].SetActive(true);
		
		if (vehicleUNLocked[Constants.currentVehicle])
		{
			lockpanel.SetActive(false);
			
			if (Constants.language == 0)
				vehicleStatus.text = "UNLOCKED";
			else
				vehicleStatus.text = "解锁";
		}
		else
		{
			lockpanel.SetActive(true);
			
			if (Constants.language == 0)
				vehicleStatus.text = "LOCKED";
			else
				vehicleStatus.text = "游戏锁定";
			
		}
		
	}//---------------------------
	
	void Update () {
		// Rereading every frame means a change to these keys during this screen takes effect at
		// once. Only the next button is refreshed here; the lock panel and status text change only
		// in Start and the next and previous handlers.
		unlockedBuses[0] = PlayerPrefs.GetInt(Constants.bus1);
		unlockedBuses[1] = PlayerPrefs.GetInt(Constants.bus2);
		unlockedBuses[2] = PlayerPrefs.GetInt(Constants.bus3);
		unlockedBuses[3] = PlayerPrefs.GetInt(Constants.bus4);
		
		for (int i = 0; i < vehicles.Length; i++){
			if (unlockedBuses[i] == 1)
			{
				vehicleUNLocked[i] = true;
			}
			else
			{
				vehicleUNLocked[i] = false;
			}
		}
		
		
		
		// next is shown when the current bus's flag is 1 and hidden when it is 0. Any other stored
		// value leaves next as it was.
		if (Constants.currentVehicle == 0) {
				if (unlockedBuses[0] ==0)
				{
					next.SetActive(false);
				}
				
				if (unlockedBuses[0] ==1)
				{
					next.SetActive(true); 
				}
		}	
		if (Constants.currentVehicle == 1) {
				if (unlockedBuses[1] ==0)
				{
					next.SetActive(false);
				}
				
				if (unlockedBuses[1] ==1)
				{
					next.SetActive(true); 
				}
		}
		if (Constants.currentVehicle == 2) {
				if (unlockedBuses[2] ==0)
				{
					next.SetActive(false);
				}
				
				if (unlockedBuses[2] ==1)
				{
					next.SetActive(true); 
				}
		}
		if (Constants.currentVehicle == 3) {
				if (unlockedBuses[3] ==0)
				{
					next.SetActive(false);
				}
				
				if (unlockedBuses[3] ==1)
				{
					next.SetActive(true); 
				}
		}
	}//---------------------------
}
