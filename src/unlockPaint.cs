/*
 * Runs a shop for bus paints across four vehicles, picked by Constants.currentVehicle: it shows
 * that vehicle's panel, prices a chosen paint, charges Constants.Cash and records the purchase in
 * PlayerPrefs. Each vehicle's owned paints are packed into one integer under Constants.bus1paint
 * to bus4paint, one decimal digit per paint. A UI call to unlockpaint picks a paint and opens the
 * confirm panel, and BuyPaint then charges for that stored choice and raises
 * Constants.againUpdate. Every frame, Update syncs the visible panel and, while that flag is set,
 * re-reads the integers and toggles the paint objects from their digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class unlockPaint : MonoBehaviour
{

	/// <summary>
	/// Holds the digit being decoded in lastValues; only the digits 0 and 1 change anything.
	/// </summary>
	int mod;
	/// <summary>
	/// Holds a stored ownership integer between its read and its write-back in BuyPaint.
	/// </summary>
	int temp;
	public Text amount;
	/// <summary>
	/// Confirmation panel, which shows the price in amount; unlockpaint opens it, and a paid
	/// BuyPaint or Start closes it.
	/// </summary>
	public GameObject PaintLockedPanel;

	public AudioSource purchase;

	/// <summary>
	/// Prices per vehicle, indexed by paint choice 0 to 3; rate1 serves currentVehicle 0 and rate4
	/// serves currentVehicle 3. A choice outside 0..3 throws IndexOutOfRangeException on lookup.
	/// </summary>
	int[] rate1busPaint = new int[4] { 500, 500, 500, 500 }
	; int[] rate2busPaint = new int[4] { 550, 550, 550, 550 }

	; int[] rate3busPaint = new int[4] { 625, 625, 625, 625 }
	; int[] rate4busPaint = new int[4] { 750, 750, 750, 750 };

	/// <summary>
	/// Copy of the four stored ownership integers, indexed by vehicle, filled in Start and
	/// refreshed by lastValues.
	/// </summary>
	int[] unlockPaints;
	/// <summary>
	/// Working copy of the current vehicle's integer, divided by 10 at each loop step until its
	/// four digits are read.
	/// </summary>
	int actualValue;
	/// <summary>
	/// One panel per vehicle index; paintUpdate keeps only the one for currentVehicle active among
	/// the first four, so at least four must be assigned.
	/// </summary>
	public GameObject[] panels;
	/// <summary>
	/// Set by unlockpaint and read by BuyPaint, so a purchase charges for the last paint picked; it
	/// starts at 0.
	/// </summary>
	int currentselectedPaint;
	[Space (15)]
	public GameObject[] paint1;
	public GameObject[] paint2;
	public GameObject[] paint3;
	public GameObject[] paint4;

	void Start ()
	{
		// basic runs first so every ownership key exists before the reads below.
		basic ();
		// Vehicle 0's panel shows until the first Update lets paintUpdate pick the one for
		// currentVehicle.
		panels [0].SetActive (true);

		unlockPaints = new int[4];

		unlockPaints [0] = PlayerPrefs.GetInt (Constants.bus1paint);
		unlockPaints [1] = PlayerPrefs.GetInt (Constants.bus2paint);
		unlockPaints [2] = PlayerPrefs.GetInt (Constants.bus3paint);
		unlockPaints [3] = PlayerPrefs.GetInt (Constants.bus4paint);

		// The confirmation panel stays hidden until a paint is picked.
		PaintLockedPanel.SetActive (false);
	}

	/// <summary>
	/// Both steps run every frame, but lastValues only does work while Constants.againUpdate is
	/// set.
	/// </summary>
	void Update ()
	{
		paintUpdate ();
		lastValues ();
	}

	/// <summary>
	/// Takes a paint index 0 to 3, shows its price for the current vehicle, opens the confirmation
	/// panel, stores the index for BuyPaint and plays the root object's AudioSource. If
	/// currentVehicle is outside 0..3 nothing happens.
	/// </summary>
	public void unlockpaint (int value)
	{
		if (Constants.currentVehicle == 0) {
			amount.text = rate1busPaint [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedPaint = value;
			transform.root.gameObject.GetComponent<AudioSource>().Play ();
		}
		if (Constants.currentVehicle == 1) {
			amount.text = rate2busPaint [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedPaint = value;
			transform.root.gameObject.GetComponent<AudioSource>().Play ();
		}
		if (Constants.currentVehicle == 2) {
			amount.text = rate3busPaint [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedPaint = value;
			transform.root.gameObject.GetComponent<AudioSource>().Play ();
		}
		if (Constants.currentVehicle == 3) {
			amount.text = rate4busPaint [value].ToString ();
			PaintLockedPanel.SetActive (true);
			currentselectedPaint = value;
			transform.root.gameObject.GetComponent<AudioSource>().Play ();
		}

	}

	/// <summary>
	/// Charges for the paint last picked. With enough Cash it deducts the price, saves the balance
	/// under Constants.virtualcurrency, closes the panel and adds the paint's place value to the
	/// vehicle's integer: choice 0 adds 1000, 1 adds 100, 2 adds 10, 3 adds 1.
	/// </summary>
	public void BuyPaint ()
	{
		if (Constants.currentVehicle == 0) {
			// Example: Cash 700, vehicle 0, choice 2: since 700 >= 500, Cash becomes 200 and a
			// stored 1000 becomes 1010.
			if (Constants.Cash >= rate1busPaint [currentselectedPaint]) {
				Constants.Cash -= rate1busPaint [currentselectedPaint];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				// The paint's current digit is not checked, so buying choice 0 a second time
				// raises that digit to 2, which lastValues leaves as it is.
				if (currentselectedPaint == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus1paint);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus1paint, temp);
					// Raising the flag makes lastValues re-read PlayerPrefs and redraw the paint
					// objects on the next Update.
					Constants.againUpdate = true;
					purchase.Play ();

				}


				if (currentselectedPaint == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus1paint);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus1paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}

				if (currentselectedPaint == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus1paint);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus1paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}
				if (currentselectedPaint == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus1paint);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus1paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}
			} else {
				// Not enough Cash: the root AudioSource plays and a log line is printed, and
				// nothing is stored.
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}

		}
		// Vehicle 1 uses rate2busPaint and Constants.bus2paint; here purchase also plays once
		// before the digit is added.
		if (Constants.currentVehicle == 1) {
			if (Constants.Cash >= rate2busPaint [currentselectedPaint]) {
				Constants.Cash -= rate2busPaint [currentselectedPaint];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				purchase.Play ();

				if (currentselectedPaint == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus2paint);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus2paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}

				if (currentselectedPaint == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus2paint);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus2paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}

				if (currentselectedPaint == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus2paint);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus2paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
				if (currentselectedPaint == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus2paint);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus2paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}
		// Vehicle 2 uses rate3busPaint and Constants.bus3paint.
		if (Constants.currentVehicle == 2) {
			if (Constants.Cash >= rate3busPaint [currentselectedPaint]) {
				Constants.Cash -= rate3busPaint [currentselectedPaint];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				if (currentselectedPaint == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus3paint);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus3paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}

				if (currentselectedPaint == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus3paint);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus3paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}

				if (currentselectedPaint == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus3paint);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus3paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
				if (currentselectedPaint == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus3paint);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus3paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}
		// Vehicle 3 uses rate4busPaint and Constants.bus4paint.
		if (Constants.currentVehicle == 3) {
			if (Constants.Cash >= rate4busPaint [currentselectedPaint]) {
				Constants.Cash -= rate4busPaint [currentselectedPaint];

				PlayerPrefs.SetInt (Constants.virtualcurrency, Constants.Cash);

				PaintLockedPanel.SetActive (false);

				if (currentselectedPaint == 0) {

					temp = PlayerPrefs.GetInt (Constants.bus4paint);
					temp = temp + 1000;
					PlayerPrefs.SetInt (Constants.bus4paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();

				}

				if (currentselectedPaint == 1) {

					temp = PlayerPrefs.GetInt (Constants.bus4paint);
					temp = temp + 100;
					PlayerPrefs.SetInt (Constants.bus4paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}

				if (currentselectedPaint == 2) {

					temp = PlayerPrefs.GetInt (Constants.bus4paint);
					temp = temp + 10;
					PlayerPrefs.SetInt (Constants.bus4paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
				if (currentselectedPaint == 3) {

					temp = PlayerPrefs.GetInt (Constants.bus4paint);
					temp = temp + 1;
					PlayerPrefs.SetInt (Constants.bus4paint, temp);
					Constants.againUpdate = true;
					purchase.Play ();
				}
			} else {
				transform.root.gameObject.GetComponent<AudioSource>().Play ();
				print ("Sorry u cnt aford");

			}
		}

	}
	/// <summary>
	/// Creates each missing ownership key with 0, so a first run starts with no paints recorded;
	/// existing values are kept.
	/// </summary>
	void basic ()
	{
		if (!PlayerPrefs.HasKey (Constants.bus1paint)) {
			PlayerPrefs.SetInt (Constants.bus1paint, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus2paint)) {
			PlayerPrefs.SetInt (Constants.bus2paint, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus3paint)) {
			PlayerPrefs.SetInt (Constants.bus3paint, 0);
		}
		if (!PlayerPrefs.HasKey (Constants.bus4paint)) {
			PlayerPrefs.SetInt (Constants.bus4paint, 0);
		}
	}


	/// <summary>
	/// While Constants.againUpdate is set, re-reads all four integers and decodes the current
	/// vehicle's one digit at a time, least significant first. A digit of 1 deactivates the
	/// matching paint object, 0 activates it, and any other digit leaves it alone. Example: 1010
	/// yields 0,1,0,1, so elements 0 and 2 turn on and 1 and 3 turn off. This class only sets the
	/// flag to true, so once it is raised the decode repeats every frame.
	/// </summary>
	void lastValues ()
	{

		if (Constants.againUpdate) {

			unlockPaints [0] = PlayerPrefs.GetInt (Constants.bus1paint);
			unlockPaints [1] = PlayerPrefs.GetInt (Constants.bus2paint);
			unlockPaints [2] = PlayerPrefs.GetInt (Constants.bus3paint);
			unlockPaints [3] = PlayerPrefs.GetInt (Constants.bus4paint);

			if (Constants.currentVehicle == 0) {
				actualValue = unlockPaints [Constants.currentVehicle];
				print ("act =" + actualValue);
				// Four passes read four digits; nothing above the thousands place is looked at.
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						paint1 [i].SetActive (false);

					}
					if (mod == 0) {
						paint1 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}
			if (Constants.currentVehicle == 1) {
				actualValue = unlockPaints [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						paint2 [i].SetActive (false);

					}
					if (mod == 0) {
						paint2 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}
			if (Constants.currentVehicle == 2) {
				actualValue = unlockPaints [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						paint3 [i].SetActive (false);

					}
					if (mod == 0) {
						paint3 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}

			if (Constants.currentVehicle == 3) {
				actualValue = unlockPaints [Constants.currentVehicle];
				print ("act =" + actualValue);
				for (int i = 0; i < 4; i++) {

					mod = actualValue % 10;
					if (mod == 1) {
						paint4 [i].SetActive (false);

					}
					if (mod == 0) {
						paint4 [i].SetActive (true);
					}
					actualValue = actualValue / 10;
				}
			}

		}

	}

	/// <summary>
	/// Shows the panel for currentVehicle and hides the other three; a value outside 0..3 leaves
	/// every panel as it is.
	/// </summary>
	void paintUpdate ()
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
}
