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
		// Speed grows by speedMulti every frame up to speedMax. The step is per frame rather than
		// per second, so the distance travelled depends on the frame rate.
		if(speed < speedMax)
		{
			speed = speed + speedMulti;
		}
		transform.Translate (transform.forward*speed,Space.World );
		
	}
}
