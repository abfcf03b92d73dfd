using UnityEngine;

public class newT : MonoBehaviour {
	public GameObject Target;
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Target must be assigned, or this throws every frame.
		transform.LookAt(Target.gameObject.transform.position );
		
		
		
	}
}
