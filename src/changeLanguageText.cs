/*
 * Keeps this Text's string and font size in step with Constants.language, refreshing both every
 * frame so that a language switch applies at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeLanguageText : MonoBehaviour {

	public string[]	textInLanguage;

	private int[] languageFontSize ;

	// Use this for initialization
	void Start () {
		languageFontSize = new int[2];
		languageFontSize [0] = GetComponent<Text> ().fontSize;
		// Language 1 uses the scene font size minus 5; for example, 30 becomes 25.
		languageFontSize [1] = languageFontSize [0] - 5;
		GetComponent<Text> ().fontSize = languageFontSize [Constants.language];
	
		GetComponent<Text> ().text = textInLanguage [Constants.language];
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Text> ().fontSize = languageFontSize [Constants.language];
		GetComponent<Text> ().text = textInLanguage [Constants.language];
	}
}
