/*
 * Each frame, a sphere cast of radius 0.25 looks 10 units ahead; a hit on layer 8 or 9 pauses the
 * splineMove and clears the shared Constants.SpawnTraffic flag, while a clear cast resumes and
 * sets it.
 */
using UnityEngine;

public class trafficVehicleController : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject rayCastPoint;
    /// <summary>
    /// Records whether this script paused the spline, so Resume and the flag reset run once per
    /// block.
    /// </summary>
    public bool moving = true;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        RaycastHit hit;
        if (Physics.SphereCast(rayCastPoint.transform.position, 0.25f, rayCastPoint.transform.forward, out hit, 10))
        {

            Debug.DrawRay(rayCastPoint.transform.position, rayCastPoint.transform.forward * 100, Color.red);
            // A hit on any other layer changes nothing, since only a missed cast resumes.
            if ((hit.collider.gameObject.layer) == 9 || (hit.collider.gameObject.layer) == 8)
            {
                // Pause the lil' fella
                this.GetComponent<SWS.splineMove>().Pause(100);
                moving = false;
                Constants.SpawnTraffic = false;
            }
        }
        else
        {
            if (!moving)
            {
                this.GetComponent<SWS.splineMove>().Resume();
                moving = true;
                if (!Constants.SpawnTraffic)
                {
                    Constants.SpawnTraffic = true;
                }
            }
        }
    }
}
