using UnityEngine;

/// <summary>
/// Landing-gear state; while either flag is set, SwipeControl does not tilt the plane.
/// </summary>
public class weelquickOpen : MonoBehaviour {
	public static bool weel_landing_anable_flag;
	public static bool ff;
}
