// Stand-in for the sky package's Sky: it holds the time of day in hours and tells day from night.
using UnityEngine;

public class Sky : MonoBehaviour {
	public float Hour = 12;
	public bool IsDay { get { return Hour >= 6 && Hour < 18; } }
	public bool IsNight { get { return !IsDay; } }
}
