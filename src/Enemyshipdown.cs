/*
 * Sinks a detached ship over 20 seconds: its pitch eases toward 45 degrees at a rate that itself
 * ramps from 0 toward 0.1, showing pat1 past 5 degrees and pat2 plus non-kinematic physics past
 * 20.
 */
using UnityEngine;

public class Enemyshipdown : MonoBehaviour {
	float tiltAngle;
	float tiltRate;
	public GameObject pat1;
	public GameObject pat2;
	// Use this for initialization
	void Start () {
		transform.parent = null;
		Destroy(gameObject, 20);
	}
	
	// Update is called once per frame
	void Update () {
		tiltRate = Mathf.Lerp(tiltRate, 0.1f, Time.deltaTime);
		tiltAngle = Mathf.Lerp(tiltAngle, 45, Time.deltaTime * tiltRate);
		if(tiltAngle > 20)
		{
			rigidbody.isKinematic = false;	
			pat2.gameObject.SetActive(true);
		}
		if(tiltAngle > 5)
		{
			pat1.gameObject.SetActive(true);
		}
		transform.eulerAngles = new Vector3(tiltAngle, transform.eulerAngles.y, transform.eulerAngles.z);
	}
}
