/*
 * Turns this object toward the nearest object tagged with any TargetTag entry and fires its
 * WeaponController while facing it. With no target, Update scans every tag and keeps the closest
 * hit, along with a random weapon slot and the acquisition time. Three seconds after acquisition
 * the target is dropped, so the next frame rescans.
 */
using UnityEngine; 
public class AILook: MonoBehaviour { 
	public string[] TargetTag = new string[]{"Enemy"};


	private int indexWeapon; 

	private GameObject target; 
	private WeaponController weapon; 
	private float timeAIattack; 
	// Use this for initialization 
	void Start () { 
		weapon = GetComponent<WeaponController>(); 
	} 
	// Update is called once per frame 
	void Update () { 
		if (target) { 
			Quaternion rotationAI = Quaternion.LookRotation( target. transform.position - transform.position); 
			transform.rotation = Quaternion.Lerp(transform.rotation, rotationAI, Time. deltaTime * 3.0f); 
			Vector3 directionAI = (target.transform. position - transform.position).normalized; 
			float dotAI = Vector3.Dot(directionAI , transform.forward); 
			// A dot above 0.9 means the target lies within about 26 degrees of forward.
			if (dotAI > 0.9f) { 
				if (weapon) { 
					weapon.LaunchWeapon(indexWeapon); 
				} 
			} 
			if (Time.time > timeAIattack + 3.0f) { 
				target = null; 
			} 
		} else { 
			// Starting at int.MaxValue lets the first candidate always win.
			float nearestDistance = int.MaxValue; 
			for (int i= 0; i < TargetTag.Length; i++) { 
				if (GameObject.FindGameObjectsWithTag(TargetTag[i]).Length >0) { 
					GameObject[] AItargets = GameObject.FindGameObjectsWithTag(TargetTag[i]); 
					for (int j = 0; j < AItargets.Length; j++) { 
						float distance = Vector3.Distance(AItargets[j].transform.position, transform.position); 
						if (nearestDistance > distance) { 
							nearestDistance = distance; 
							target = AItargets[j]; 
							if (weapon) { 
								indexWeapon = Random.Range(0, weapon.WeaponLists.Length); 
							} 
							timeAIattack = Time.time; 
						} 
					} 
				} 
			} 
		}
	} 
} 
