/*
 * Makes every Rigidbody under this object kinematic at Start. KinematicsFalse re-collects them and
 * returns them all to physics simulation.
 */
using UnityEngine;

public class RagDollKinematics : MonoBehaviour {

    Component[] components;
    // Use this for initialization
    void Start () {
         components = GetComponentsInChildren<Rigidbody>();
        for (var i = 0; i < components.Length; i++)
        {
            components[i].GetComponent<Rigidbody>().isKinematic = true;

        }
    }
    public void KinematicsFalse()
    {
        
         // Re-fetching means the call works even before Start has run.
         components = GetComponentsInChildren<Rigidbody>();
        for (var i = 0; i < components.Length; i++)
        {
            components[i].GetComponent<Rigidbody>().isKinematic = false;

        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
