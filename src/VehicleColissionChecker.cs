/*
 * Reacts to trigger contacts while the game is not over. Layer 10 plays the hit sound and fails
 * the level, while any layer other than 9, 11 or 13 plays it and increments Constants.hitCount,
 * which Start resets to zero.
 */
using UnityEngine;

public class VehicleColissionChecker : MonoBehaviour {
	
	public AudioClip hitSound;
	
	void OnTriggerEnter(Collider collision ) 
	{
		if (!Constants.GameOver)
		{
			Debug.Log(collision.gameObject.name);
			// If ped
			if (collision.gameObject.layer == 10)
			{
				GetComponent<AudioSource>().PlayOneShot(hitSound);
				Constants.levelFailed = true;
			}
			
			else if (collision.gameObject.layer != 9 && collision.gameObject.layer != 11 && collision.gameObject.layer != 13)
			{
				GetComponent<AudioSource>().PlayOneShot(hitSound);
				Constants.hitCount = Constants.hitCount + 1;
			}
		}
	}
	
	
	
	void Start () {
		Constants.hitCount = 0;
	}
	
	void Update () {
		
	}
}
