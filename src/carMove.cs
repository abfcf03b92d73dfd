using UnityEngine;

public class carMove : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Moves forward at a constant 10 units per second.
		transform.Translate (transform.forward* Time.deltaTime  *10,Space.World);
		
	}
}
