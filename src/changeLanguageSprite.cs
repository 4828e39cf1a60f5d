/*
 * Every frame sets this object's Image sprite to ImageSprites[Constants.language], so the array
 * needs an entry for each language index.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeLanguageSprite : MonoBehaviour {

	public Sprite[]	ImageSprites;
	// Use this for initialization
	void Start () {

		gameObject.GetComponent<Image> ().sprite = ImageSprites [Constants.language];
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Image> ().sprite = ImageSprites [Constants.language];
	}
}
