/*
 * Walks this character toward pickupPoint while Constants.animate is set, switching between the
 * walk and idle clips each frame. Constants.ending clears animate once, which stops the walk.
 */
using UnityEngine;

public class moveTowardsBus : MonoBehaviour {

	public bool move;
	public float moveSpeed;
	public GameObject pickupPoint;

	private Animator anim ;

	private float distance;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance (transform.position,pickupPoint.transform.position);


		if (Constants.animate) 
		{

			// moveSpeed is a distance per frame, not scaled by Time.deltaTime, so walking speed
			// follows the frame rate.
			transform.position = Vector3.MoveTowards (transform.position,pickupPoint.transform.position,moveSpeed);
			GetComponent<Animation>().Stop("Idle_Combat_Base");
			GetComponent<Animation>().Play("Move_Walk225");
		}
		if (!Constants.animate) 
		{
			GetComponent<Animation>().Stop("Move_Walk225");
			GetComponent<Animation>().Play("Idle_Combat_Base");
		}
		if (Constants.ending) 
		{
			Constants.animate =false;
			Constants.ending=false;
		}
	}
}
