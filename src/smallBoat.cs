using UnityEngine;

/// <summary>
/// Backs up for b seconds, then falls under gravity; the object is destroyed after lifetime
/// seconds.
/// </summary>
public class smallBoat : MonoBehaviour {
	public float lifetime= 2 ;
	public float b = 1;
	
	// Use this for initialization
	void Start () {
		
		Destroy(gameObject , lifetime );
		
		
	}
	
	// Update is called once per frame
	void Update () {
		b = b  -Time.deltaTime  ;
		if(b > 0)
		{
			// Moves back along the boat's own forward, in world space.
			transform.Translate (transform.forward* -10 * Time.deltaTime, Space.World );
		}
		else if(b< 0 )
		{
			transform.rigidbody.useGravity = true;			
		}
		
	}
}
