/*
 * Sells vehicles for a virtual currency kept in PlayerPrefs. Start marks the first bus as owned,
 * loads the saved balance into the shared Constants.Cash and fills a price table indexed by
 * Constants.currentVehicle. Each frame, Update shows the selected vehicle's price and the balance,
 * then saves the balance. UnlockVehicle subtracts the price and sets the owned flag for vehicles 1
 * to 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class unlockingVehicle : MonoBehaviour
{
    public Text pounds;
    public GameObject panel;
    /// <summary>
    /// Index 0 is never filled, so it stays 0, and Constants.currentVehicle must be 0 to 3 or
    /// lookups throw.
    /// </summary>
    private int[] rate;
    private int money;
    public Text amount;
    public AudioSource Purchase;

    // Use this for initialization
    void Start ()
    {
        PlayerPrefs.SetInt(Constants.bus1, 1);

        // Seeds a zero balance only when none is saved, so an existing balance survives.
        if (!PlayerPrefs.HasKey(Constants.virtualcurrency))
        {
            PlayerPrefs.SetInt(Constants.virtualcurrency, 0);
        }
        Constants.Cash = PlayerPrefs.GetInt(Constants.virtualcurrency);
        rate = new int[4];
        rate[1] = 3000;
        rate[2] = 7500;
        rate[3] = 20000;
    }
    private void Update()
    {
        amount.text = (rate[Constants.currentVehicle]).ToString();
        showCash();
        // Saving every frame also stores changes that other code makes to Constants.Cash.
        PlayerPrefs.SetInt(Constants.virtualcurrency, Constants.Cash);
    }

    public void showCash()
    {
        pounds.text = Constants.Cash.ToString();
    }

    public void UnlockVehicle()
    {
        // Example: with a balance of 5000, vehicle 1 (price 3000) leaves 2000 and unlocks bus2,
        // while vehicle 2 (price 7500) plays the root object's sound instead.
        if (Constants.Cash >= rate[Constants.currentVehicle])
        {
            print("okay u can buy");
            Constants.Cash -= rate[Constants.currentVehicle];
            PlayerPrefs.SetInt(Constants.virtualcurrency, Constants.Cash);

            if (Constants.currentVehicle == 1)
            {
                Purchase.Play();
                PlayerPrefs.SetInt(Constants.bus2, 1);
                panel.SetActive(false);
            }

            if(Constants.currentVehicle == 2)
            {
                PlayerPrefs.SetInt(Constants.bus3, 1);
                Purchase.Play();
                panel.SetActive(false);
            }

            if(Constants.currentVehicle == 3)
            {
                PlayerPrefs.SetInt(Constants.bus4, 1);
                Purchase.Play();
                panel.SetActive(false);
            }
        }
        else
        {
            transform.root.gameObject.GetComponent<AudioSource>().Play();
            print("sorry u cnt aford");
        }
    }

    /// <summary>
    /// Relocks buses 2 to 4; with those flags at 0, the checks below always leave the panel active.
    /// </summary>
    void lockVehicles()
    {
        PlayerPrefs.SetInt(Constants.bus1, 1);


        PlayerPrefs.SetInt(Constants.bus2, 0);
        PlayerPrefs.SetInt(Constants.bus3, 0);
        PlayerPrefs.SetInt(Constants.bus4, 0);
        int i = PlayerPrefs.GetInt(Constants.bus1);
        int j = PlayerPrefs.GetInt(Constants.bus2);
        int k = PlayerPrefs.GetInt(Constants.bus3);
        int l = PlayerPrefs.GetInt(Constants.bus4);
        if (i != 0)
        {
            panel.SetActive(false);
        }
        if (i == 0)
        {
            panel.SetActive(true);
        }
        if (j == 0)
        {
            panel.SetActive(true);
        }
        if (k == 0)
        {
            panel.SetActive(true);
        }
        if (l == 0)
        {
            panel.SetActive(true);
        }
    }
}
