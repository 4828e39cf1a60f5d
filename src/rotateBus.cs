/*
 * Spins the object 0.5 degrees per frame about its own Y axis.
 */
using UnityEngine;

public class rotateBus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0f, 0.5f, 0f);

    }
}
