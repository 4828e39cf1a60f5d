using UnityEngine;

/// <summary>
/// Has no behaviour. Both Unity callbacks are empty.
/// </summary>
public class activateColliders : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
			
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
