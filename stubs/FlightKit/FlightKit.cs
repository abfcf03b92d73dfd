// Stand-in for the flight kit the scripts use: the global speed multiplier, the weapon launcher,
// and the two player-control scripts that OtherScripts only looks up (empty here).
using UnityEngine;

public class FlightSystem : MonoBehaviour {
	public static float speedmultiplier = 1;
}

public class WeaponController : MonoBehaviour {
	public GameObject[] WeaponLists = new GameObject[0];

	// Launches a copy of the projectile at index from this object's position and rotation.
	public void LaunchWeapon (int index) {
		Instantiate(WeaponLists[index], transform.position, transform.rotation);
	}
}

public class AeroplaneUserControl4Axis : MonoBehaviour { }

public class ETPlayer : MonoBehaviour { }
