/*
 * Runs the shop panel and its coin label. Start hides the panel, and the balance is read again
 * from PlayerPrefs every frame, so a saved change shows at once; a missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour 
{
	public AudioSource purchase;
	public Text amount;
	private int money;
	public GameObject storePanel;
	// Use this for initialization
	void Start () 
	{
		storePanel.SetActive(false);
		money = PlayerPrefs.GetInt(Constants.virtualcurrency);
		amount.text = money.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
		money = PlayerPrefs.GetInt(Constants.virtualcurrency);
		showMoney();
	}

	/// <summary>
	/// Open and cancel play this object's own AudioSource, not the purchase sound.
	/// </summary>
	public void OpenStore(){
		GetComponent<AudioSource>().Play();
		storePanel.SetActive(true);
	}

	public void CancleStore(){
		GetComponent<AudioSource>().Play();
		storePanel.SetActive(false);
	}

	private void showMoney(){
		amount.text = money.ToString();
	}

	public void buyPocket(){
		purchase.Play();
	}

	public void buyBag(){
		purchase.Play();
	}

	public void buyCrate(){
		purchase.Play();
	}

	public void buyTruckLoad(){
		purchase.Play();
	}

}
