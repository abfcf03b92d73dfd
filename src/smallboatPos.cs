using UnityEngine;

public class smallboatPos : MonoBehaviour {
	public GameObject btPos;
	
	public GameObject boatobj;
	// Use this for initialization
	void Start () {
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Copies btPos's pose each frame; btPos must be assigned.
		transform.position = btPos.transform.position;
		transform.rotation = btPos.transform.rotation;
		
	}
}
