using UnityEngine;

/// <summary>
/// Follows ccpos at a fixed world offset, with no smoothing; the position is left unchanged while
/// ccpos is null.
/// </summary>
public class camerapos : MonoBehaviour {

	public GameObject ccpos;
	public Vector3 offsetV;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(ccpos != null)
		{
			transform.position = ccpos.gameObject.transform.position + offsetV; 
		}
		
	}
}
