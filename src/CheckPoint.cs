/*
 * A one-shot checkpoint trigger: a collider tagged cardoor disables this BoxCollider and raises
 * ActivateCheckPoint and StartCheckpoint, which CheckPointCount reads to advance the route.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

	}

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        
        if (col.tag == "cardoor")
        {
            GetComponent<BoxCollider>().enabled = false;
            print("ccc1---");
            Constants.ActivateCheckPoint = true;
            Constants.StartCheckpoint = true;
            
        }
    }

   


}
