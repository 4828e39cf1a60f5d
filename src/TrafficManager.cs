/*
 * Spawns a wave every timeInterval seconds: one random prefab from Carz[0..9], copied at the first
 * three spawn points, with copy i following WayPoints[i].
 */
using UnityEngine;
using SWS;

public class TrafficManager : MonoBehaviour 
{
	public GameObject[] WayPoints,CarSpwanPosition, Carz;
	public float timeInterval;
	public int trafficLimit; // Limit on number of cars to be spawned
	private float time, totalTime;


	// Use this for initialization
	void Start () 
	{
		totalTime = timeInterval;
		Constants.SpawnTraffic = true;
		Constants.TotalTrafficVehicles = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		// The limit is checked only before a wave of three, so a count of 9 with limit 10 ends at
		// 12.
		if(time > (totalTime) && Constants.SpawnTraffic && Constants.TotalTrafficVehicles < trafficLimit)
		{
			int n = Random.Range(0,10);
			for(int i = 0; i < 3; i++)
			{
				GameObject dummyCar = Instantiate(Carz[n],CarSpwanPosition[i].transform.position,CarSpwanPosition[i].transform.rotation);
				dummyCar.GetComponent<splineMove>().pathContainer = WayPoints[i].GetComponent<PathManager>();
				dummyCar.GetComponent<splineMove>().StartMove();
				Constants.TotalTrafficVehicles++;
			}
			// The deadline moves one interval per wave; with interval 5 and time at 12, waves fire
			// on two frames in a row.
			totalTime += timeInterval;
		}

	}
}
