using UnityEngine;

/// <summary>
/// Gives the object one random push at spawn, always with an upward component of 1000 to 3500.
/// </summary>
public class PocBalScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

		rigidbody.AddForce(new Vector3( Random.Range(-1000,1000),Random.Range(1000,3500),Random.Range(-1000,1000)));

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
