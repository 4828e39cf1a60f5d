/*
 * Publishes MaxHits to Constants and drains the health bar by one MaxHits-th per hit, setting
 * levelFailed once hitCount reaches MaxHits.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthDisplay : MonoBehaviour {

	public float MaxHits;
	public Image healthImage;

	// Use this for initialization
	void Start () {
		Constants.MaxHitss = MaxHits;
		healthImage.fillAmount = 1;
	}
	
	// Update is called once per frame
	void Update () {
	

		if(Constants.hitCount>0)
		{
			// With MaxHits 5 and hitCount 2, the fill is 1 - 0.2 * 2 = 0.6.
			healthImage.fillAmount = 1-(1/MaxHits)*Constants.hitCount;
			Debug.Log((1-(1/MaxHits)*Constants.hitCount).ToString ());
		}
		if(Constants.hitCount >= MaxHits && !Constants.GameOver)
		{
			Constants.levelFailed = true;
		}
	}
}
