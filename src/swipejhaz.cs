using UnityEngine;

/// <summary>
/// The jet picker; jhazno is the chosen jet, read by OtherScripts when a mission starts.
/// </summary>
public class swipejhaz : MonoBehaviour {
	public static int jhazno;
}
