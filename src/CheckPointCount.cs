/*
 * Drives a route of checkpoints through flags in Constants. Start resets those flags, hides every
 * checkpoint and records the count. Setting Constants.one shows the first checkpoint, or sets
 * noCheckPoint when the array is empty. Each time a CheckPoint trigger raises StartCheckpoint and
 * ActivateCheckPoint, all checkpoints are hidden and the next one is shown. Setting Constants.end
 * hides them all.
 */
using UnityEngine;

public class CheckPointCount : MonoBehaviour
{
    public GameObject[] checkPoints;

	// Use this for initialization
	void Start ()
	{
        
        Constants.one = false;
        Constants.ActivateCheckPoint = false;
        Constants.StartCheckpoint = false;
        Constants.end = false;

        // Every checkpoint stays hidden until another script sets Constants.one.
        for (int i = 0; i < checkPoints.Length; i++)
        {
            checkPoints[i].SetActive(false);
        }

        Constants.totalCheckPoints = checkPoints.Length;
        print("total checkpoints=" + Constants.totalCheckPoints);

	}

	// Update is called once per frame
	void Update ()
	{
        if (Constants.one)
        {
            if (checkPoints.Length != 0)
            {
                Constants.checkpointCounter = 0;
                checkPoints[Constants.checkpointCounter].SetActive(true);
            }
                   
            else
                Constants.noCheckPoint = true;
                 
            Constants.one = false;
        }

        if (Constants.StartCheckpoint)
        {
            // In levels 1 to 3 nothing here clears the two flags, so they stay raised and no later
            // checkpoint is shown.
            if (Constants.currentLevel != 1 && Constants.currentLevel != 2 && Constants.currentLevel != 3)
            {

                if (Constants.ActivateCheckPoint)
                {

                    for (int i = 0; i < checkPoints.Length; i++)
                    {
                        checkPoints[i].SetActive(false);
                        print("falsing" + i);
                    }

                    Constants.checkpointCounter++;
                    // After the last trigger the counter equals the total, for example 3 of 3, so
                    // nothing is shown and the route ends with every checkpoint hidden.
                    if (Constants.totalCheckPoints != Constants.checkpointCounter)
                    {
                        checkPoints[Constants.checkpointCounter].SetActive(true);

                    }

                    Constants.ActivateCheckPoint = false;

                    Constants.StartCheckpoint = false;
                    print("abc++");

                }
            }
           
        }


        if(Constants.end && checkPoints.Length!=0)
        {
            
                for (int i = 0; i < checkPoints.Length; i++)
                {
                    checkPoints[i].SetActive(false);
                    
                }
                Constants.end = false;
          

        }
    }
}
