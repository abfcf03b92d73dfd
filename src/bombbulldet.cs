using UnityEngine;

public class bombbulldet : MonoBehaviour {
	
	
	
	private float bombPosY;
	
	// Use this for initialization
	void Start () {
		bombPosY = transform.position.y;
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves forward only while above height 0, then stops.
		if( transform.position.y > 0)
		{
			// bombPosY is eased toward 0 but never read; only the forward move matters.
			bombPosY = Mathf.Lerp(bombPosY, 0, Time.deltaTime * Random.Range(50,100));
			transform.Translate(transform.forward * Time.deltaTime * 30,Space.World);
			
		}
	}
}
