using UnityEngine;

public class bulletMoveJs : MonoBehaviour {
	public float lifetime= 10 ;
	public float speedMax  = 10000 ;
	public float speed = 1000 ;
	public float speedMulti =1000 ;
	// Use this for initialization
	void Start () {
		
		Destroy(gameObject , lifetime );
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Speed grows by speedMulti every second up to speedMax; speeds are in units per second.
		if(speed < speedMax)
		{
			speed = speed + speedMulti*Time.deltaTime;
		}
		transform.Translate (transform.forward*speed*Time.deltaTime,Space.World );
		
	}
}
