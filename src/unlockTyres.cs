/*
 * Sells tyres for four vehicles the same way paints are sold: Constants.currentVehicle picks the
 * vehicle, unlocktyres picks one of four tyres and opens the confirm panel, and BuyTyres charges
 * Constants.Cash and records the purchase. Each vehicle's owned tyres are one integer in
 * PlayerPrefs under Constants.bus1tyre to bus4tyre, one decimal digit per tyre. A purchase raises
 * Constants.againUpdateTyre, and while it is set each Update re-reads the integers and turns the
 * tyre objects on or off from the current vehicle's digits. Update also keeps only the current
 * vehicle's panel visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class unlockTyres : MonoBehaviour
{

	/// <summary>
	/// Holds the digit being decoded in lastValues.
	/// </summary>
	int mod;
	/// <summary>
	/// Holds a stored tyre integer between its read and its write-back in BuyTyres.
	/// </summary>
	int temp;
	public Text amount;
	/// <summary>
	/// Confirmation panel for a tyre purchase, despite its name; unlocktyres opens it, and Start or
	/// a paid purchase closes it.
	/// </summary>
	public GameObject PaintLockedPanel;

	/// <summary>
	/// Plays on each paid purchase; the failure sound comes from the root object's AudioSource.
	/// </summary>
	public AudioSource Purchase;

	/// <summary>
	/// Tyre prices per vehicle index 0 to 3, one entry per tyre choice; all four tyres of a vehicle
	/// cost the same, from 550 for vehicle 0 up to 1000 for vehicle 3.
	/// </summary>
	int[] rate1busTyre = new int[4] { 550, 550, 550, 550 }
	; int[] rate2busTyre = new int[4] { 600, 600, 600, 600 }
	; int[] rate3busTyre = new int[4] { 750, 750, 750, 750 }
	; int[] rate4busTyre = new int[4] { 1000, 1000, 1000, 1000 };

	/// <summary>
	/// Copy of the four stored tyre integers, indexed by vehicle, refreshed by lastValues.
	/// </summary>
	int[] unlocktyress;
	int actualValue;
	public GameObject[] panels;
	/// <summary>
	/// Set by unlocktyres and read by BuyTyres; it keeps its value after a purchase, so calling
	/// BuyTyres again charges for the same tyre.
	/// </summary>
	int currentselectedTyre;
	[Space (15)]
	public GameObject[] tyre1;
	public GameObject[] tyre2;
	public GameObject[] tyre3;
	public GameObject[] tyre4;

	void Start ()
	{
		// Keys are created before the reads below so every vehicle starts at 0.
		basic ();
		// Vehicle 0's panel shows until tyreUpdate runs in the first Update.
		panels [0].SetActive (true);

		unlocktyress = new int[4];

		unlocktyress [0] = PlayerPrefs.GetInt (Constants.bus1tyre);
		unlocktyress [1] = PlayerPrefs.GetInt (Constants.bus2tyre);
		unlocktyress [2] = PlayerPrefs.GetInt (Constants.bus3tyre);
		unlocktyress [3] = PlayerPrefs.GetInt (Constants.bus4tyre);


		PaintLockedPanel.SetActive (false);
	}

	/// <summary>
	/// tyreUpdate runs every frame; lastValues only acts while Constants.againUpdateTyre is set.
	/// </summary>
	void Update ()
	{
		tyreUpdate ();
		lastValues ();
	}

	/// <summary>
	/// The root AudioSource plays before the vehicle check, so it sounds even when currentVehicle
	/// is outside 0..3. For a valid vehicle it shows the price of tyre value (0 to 3, or the array
	/// lookup throws), opens the panel and stores the choice.
	/// </summary>
	public void unlocktyres (int value)
	{
		transform.root.gameObject.GetComponent<AudioSource>().Play ();
		if (Constants.currentVehicle == 0) {
			amount.text = rate1busTyre [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedTyre = value;
		}
		if (Constants.currentVehicle == 1) {
			amount.text = rate2busTyre [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedTyre = value;
		}
		if (Constants.currentVehicle == 2) {
			amount.text = rate3busTyre [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedTyre = value;
		}
		if (Constants.currentVehicle == 3) {
			amount.text = rate4busTyre [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedTyre = value;
		}

	}

	/// <summary>
	/// Charges for currentselectedTyre when Cash covers its price: the balance is saved under
	/// Constants.virtualcurrency, the panel closes and the tyre's place value is added to the
	/// vehicle's integer (tyre 0 adds 1000, 1 adds 100, 2 adds 10, 3 adds 1).
	/// </summary>
	public void BuyTyres ()
	{
		if (Constants.currentVehicle == 0) {
			// Example: vehicle 3 with Cash 900: since 900 < 1000 the else branch runs and nothing
			// is stored.
			if (Constants.Cash >= rate1busTyre [currentselectedTyre]) {
				Constants.Cash -= rate1busTyre [currentselectedTyre];
				
				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				// The tyre's current digit is not checked, so buying tyre 0 again makes that digit
				// 2, which lastValues leaves untouched.
				if (currentselectedTyre == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus1tyre);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus1tyre, temp);
					// Tells lastValues to redraw the tyre objects on the next frame.
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}


				if (currentselectedTyre == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus1tyre);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus1tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus1tyre);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus1tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
				if (currentselectedTyre == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus1tyre);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus1tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
			} else {
				// Not enough Cash: only a sound and a log line.
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}

		}
		// Vehicle 1 uses rate2busTyre with Constants.bus2tyre.
		if (Constants.currentVehicle == 1) {
			if (Constants.Cash >= rate2busTyre [currentselectedTyre]) {
				Constants.Cash -= rate2busTyre [currentselectedTyre];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				if (currentselectedTyre == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus2tyre);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus2tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus2tyre);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus2tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus2tyre);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus2tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
				if (currentselectedTyre == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus2tyre);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus2tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}
		// Vehicle 2 uses rate3busTyre with Constants.bus3tyre.
		if (Constants.currentVehicle == 2) {
			if (Constants.Cash >= rate3busTyre [currentselectedTyre]) {
				Constants.Cash -= rate3busTyre [currentselectedTyre];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				if (currentselectedTyre == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus3tyre);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus3tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus3tyre);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus3tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus3tyre);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus3tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();
				}
				if (currentselectedTyre == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus3tyre);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus3tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}
		// Vehicle 3 uses rate4busTyre with Constants.bus4tyre.
		if (Constants.currentVehicle == 3) {
			if (Constants.Cash >= rate4busTyre [currentselectedTyre]) {
				Constants.Cash -= rate4busTyre [currentselectedTyre];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				if (currentselectedTyre == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus4tyre);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus4tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus4tyre);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus4tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}

				if (currentselectedTyre == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus4tyre);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus4tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();
				}
				if (currentselectedTyre == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus4tyre);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus4tyre, temp);
					Constants.againUpdateTyre = true;
					Purchase.Play ();

				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}
	}

	/// <summary>
	/// Seeds any missing tyre key with 0 and leaves existing values untouched.
	/// </summary>
	void basic ()
	{
		if (!PlayerPrefs.HasKey (Constants.bus1tyre)) {
			PlayerPrefs.SetInt (Constants.bus1tyre, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus2tyre)) {
			PlayerPrefs.SetInt (Constants.bus2tyre, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus3tyre)) {
			PlayerPrefs.SetInt (Constants.bus3tyre, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus4tyre)) {
			PlayerPrefs.SetInt (Constants.bus4tyre, 0);
		}
	}

	/// <summary>
	/// Activates panels[currentVehicle] and deactivates the other three of the first four, so four
	/// panels must be assigned.
	/// </summary>
	void tyreUpdate ()
	{
		if (Constants.currentVehicle == 0) {
			panels [0].SetActive (true);
			panels [1].SetActive (false);
			panels [2].SetActive (false);
			panels [3].SetActive (false);
		}
		if (Constants.currentVehicle == 1) {
			panels [1].SetActive (true);
			panels [0].SetActive (false);
			panels [2].SetActive (false);
			panels [3].SetActive (false);
		}
		if (Constants.currentVehicle == 2) {
			panels [2].SetActive (true);
			panels [1].SetActive (false);
			panels [0].SetActive (false);
			panels [3].SetActive (false);
		}
		if (Constants.currentVehicle == 3) {
			panels [3].SetActive (true);
			panels [1].SetActive (false);
			panels [2].SetActive (false);
			panels [0].SetActive (false);
		}
	}


	/// <summary>
	/// While the flag is set, reloads all tyre integers and walks the current vehicle's value four
	/// digits from the right with % 10 and / 10: a 1 turns the element off, a 0 turns it on, and
	/// other digits are skipped. Example: 101 reads as 1,0,1,0, so elements 0 and 2 go off and 1
	/// and 3 go on. This class never clears the flag, so the decode keeps running each frame.
	/// </summary>
	void lastValues ()
	{

		if (Constants.againUpdateTyre) {
			
			unlocktyress [0] = PlayerPrefs.GetInt (Constants.bus1tyre);
			unlocktyress [1] = PlayerPrefs.GetInt (Constants.bus2tyre);
			unlocktyress [2] = PlayerPrefs.GetInt (Constants.bus3tyre);
			unlocktyress [3] = PlayerPrefs.GetInt (Constants.bus4tyre);

			if (Constants.currentVehicle == 0) {
				actualValue = unlocktyress [Constants.currentVehicle];
				print ("act =" + actualValue);
				// Four steps cover digits up to the thousands, one per tyre.
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						tyre1 [i].SetActive (false);

					}
					if (mod == 0) {
						tyre1 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}
			if (Constants.currentVehicle == 1) {
				actualValue = unlocktyress [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						tyre2 [i].SetActive (false);

					}
					if (mod == 0) {
						tyre2 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}
			if (Constants.currentVehicle == 2) {
				actualValue = unlocktyress [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						tyre3 [i].SetActive (false);

					}
					if (mod == 0) {
						tyre3 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}

			if (Constants.currentVehicle == 3) {
				actualValue = unlocktyress [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						tyre4 [i].SetActive (false);

					}
					if (mod == 0) {
						tyre4 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}

		}
	}



}
