/*
 * Shows each of twenty levels' saved star counts by switching on that many star objects. Start
 * first makes sure every level from 1 to 20 has a saved count and hides the first three stars of
 * every level. It then reads each count into the shared field value and calls showIt right after,
 * so showIt always draws with the count just read.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarsGained : MonoBehaviour
{
    /// <summary>
    /// Star objects for level 1, in display order; every starsN array needs at least three entries
    /// and at least as many as that level's largest saved count, or the loops below index past its
    /// end.
    /// </summary>
    public GameObject[] stars1;

	public GameObject[] stars2;

	public GameObject[] stars3;

	public GameObject[] stars4;

	public GameObject[] stars5;

	public GameObject[] stars6;

	public GameObject[] stars7;

	public GameObject[] stars8;

	public GameObject[] stars9;

	public GameObject[] stars10;

	public GameObject[] stars11;

	public GameObject[] stars12;

	public GameObject[] stars13;

	public GameObject[] stars14;

	public GameObject[] stars15;

	public GameObject[] stars16;

	public GameObject[] stars17;

	public GameObject[] stars18;

	public GameObject[] stars19;

	public GameObject[] stars20;

	/// <summary>
	/// Count for the level being drawn; DisplayStars writes it and showIt reads it, and after the
	/// loop it holds level 20's count.
	/// </summary>
	public int value;
	// Use this for initialization
	void Start ()
	{
		InitiateStars();
		value = 0;
		DisplayStars();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Missing keys are saved as 0, so a fresh install reads zero stars, while existing counts are
	/// left alone. All stars are hidden before DisplayStars runs, so only earned stars end up
	/// shown, whatever was active in the scene.
	/// </summary>
	private void InitiateStars(){

		for(int i = 1; i <= 20; i++){
			if(!PlayerPrefs.HasKey("Stars" + i)){
				PlayerPrefs.SetInt("Stars" + i, 0);
			}
		}

		for(int i = 1; i <= 20; i++){
			AllFalse(i);
		}

	}

	private void DisplayStars(){
		for(int i = 1; i <= 20; i++){
			value = PlayerPrefs.GetInt("Stars" + i);
			showIt(i);
		}
	}

	/// <summary>
	/// Activates the first value stars of level i; a saved Stars4 of 2 turns on stars4[0] and
	/// stars4[1] while stars4[2] stays hidden. A count of zero or less, or a level outside 1 to 20,
	/// turns on nothing.
	/// </summary>
	private void showIt(int i){
		if(i == 1){
			for(int j= 0; j < value; j++){
				stars1[j].SetActive(true);
			}
		}else if(i == 2){
			for(int j= 0; j < value; j++){
				stars2[j].SetActive(true);
			}
		}else if(i == 3){
			for(int j= 0; j < value; j++){
				stars3[j].SetActive(true);
			}
		}else if(i == 4){
			for(int j= 0; j < value; j++){
				stars4[j].SetActive(true);
			}
		}else if(i == 5){
			for(int j= 0; j < value; j++){
				stars5[j].SetActive(true);
			}
		}else if(i == 6){
			for(int j= 0; j < value; j++){
				stars6[j].SetActive(true);
			}
		}else if(i == 7){
			for(int j= 0; j < value; j++){
				stars7[j].SetActive(true);
			}
		}else if(i == 8){
			for(int j= 0; j < value; j++){
				stars8[j].SetActive(true);
			}
		}else if(i == 9){
			for(int j= 0; j < value; j++){
				stars9[j].SetActive(true);
			}
		}else if(i == 10){
			for(int j= 0; j < value; j++){
				stars10[j].SetActive(true);
			}
		}else if(i == 11){
			for(int j= 0; j < value; j++){
				stars11[j].SetActive(true);
			}
		}else if(i == 12){
			for(int j= 0; j < value; j++){
				stars12[j].SetActive(true);
			}
		}else if(i == 13){
			for(int j= 0; j < value; j++){
				stars13[j].SetActive(true);
			}
		}else if(i == 14){
			for(int j= 0; j < value; j++){
				stars14[j].SetActive(true);
			}
		}else if(i == 15){
			for(int j= 0; j < value; j++){
				stars15[j].SetActive(true);
			}
		}else if(i == 16){
			for(int j= 0; j < value; j++){
				stars16[j].SetActive(true);
			}
		}else if(i == 17){
			for(int j= 0; j < value; j++){
				stars17[j].SetActive(true);
			}
		}else if(i == 18){
			for(int j= 0; j < value; j++){
				stars18[j].SetActive(true);
			}
		}else if(i == 19){
			for(int j= 0; j < value; j++){
				stars19[j].SetActive(true);
			}
		}else if(i == 20){
			for(int j= 0; j < value; j++){
				stars20[j].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Always hides indices 0 to 2, whatever the array length.
	/// </summary>
	private void AllFalse(int i){
		if(i == 1){
			for(int j= 0; j < 3; j++){
				stars1[j].SetActive(false);
			}
		}else if(i == 2){
			for(int j= 0; j < 3; j++){
				stars2[j].SetActive(false);
			}
		}else if(i == 3){
			for(int j= 0; j < 3; j++){
				stars3[j].SetActive(false);
			}
		}else if(i == 4){
			for(int j= 0; j < 3; j++){
				stars4[j].SetActive(false);
			}
		}else if(i == 5){
			for(int j= 0; j < 3; j++){
				stars5[j].SetActive(false);
			}
		}else if(i == 6){
			for(int j= 0; j < 3; j++){
				stars6[j].SetActive(false);
			}
		}else if(i == 7){
			for(int j= 0; j < 3; j++){
				stars7[j].SetActive(false);
			}
		}else if(i == 8){
			for(int j= 0; j < 3; j++){
				stars8[j].SetActive(false);
			}
		}else if(i == 9){
			for(int j= 0; j < 3; j++){
				stars9[j].SetActive(false);
			}
		}else if(i == 10){
			for(int j= 0; j < 3; j++){
				stars10[j].SetActive(false);
			}
		}else if(i == 11){
			for(int j= 0; j < 3; j++){
				stars11[j].SetActive(false);
			}
		}else if(i == 12){
			for(int j= 0; j < 3; j++){
				stars12[j].SetActive(false);
			}
		}else if(i == 13){
			for(int j= 0; j < 3; j++){
				stars13[j].SetActive(false);
			}
		}else if(i == 14){
			for(int j= 0; j < 3; j++){
				stars14[j].SetActive(false);
			}
		}else if(i == 15){
			for(int j= 0; j < 3; j++){
				stars15[j].SetActive(false);
			}
		}else if(i == 16){
			for(int j= 0; j < 3; j++){
				stars16[j].SetActive(false);
			}
		}else if(i == 17){
			for(int j= 0; j < 3; j++){
				stars17[j].SetActive(false);
			}
		}else if(i == 18){
			for(int j= 0; j < 3; j++){
				stars18[j].SetActive(false);
			}
		}else if(i == 19){
			for(int j= 0; j < 3; j++){
				stars19[j].SetActive(false);
			}
		}else if(i == 20){
			for(int j= 0; j < 3; j++){
				stars20[j].SetActive(false);
			}
		}
	}
}
