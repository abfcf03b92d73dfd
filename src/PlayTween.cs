/*
 * Restarts the object's position and scale tweens each time it is enabled by swapping each tween
 * component for a fresh copy that plays forward from its start.
 */
using UnityEngine;

public class PlayTween : MonoBehaviour {
	void OnEnable () {
		
		TweenPosition oldPosition = GetComponent<TweenPosition>();
		if(oldPosition){
			
			GetComponent<UnityEngine.UI.Image>().enabled = false;
			transform.localPosition = oldPosition.from;
			GetComponent<UnityEngine.UI.Image>().enabled = true;
			// The copy takes from, to, curve, duration, delay and the finish callback, so it
			// behaves like the old tween but starts over; the old one is destroyed afterwards,
			// which Unity defers to the end of the frame.
			TweenPosition newPosition = gameObject.AddComponent<TweenPosition>();
			
			newPosition.from = oldPosition.from;
			newPosition.to = oldPosition.to;
			newPosition.animationCurve = oldPosition.animationCurve;
			newPosition.duration = oldPosition.duration;
			newPosition.delay = oldPosition.delay;
			
			newPosition.onFinished = oldPosition.onFinished;
			newPosition.PlayForward();
			Destroy(oldPosition);
		}
		
		
		
		TweenScale oldScale = GetComponent<TweenScale>();
		if(oldScale){
			
			GetComponent<UnityEngine.UI.Image>().enabled = false;
			transform.localScale = oldScale.from;
			GetComponent<UnityEngine.UI.Image>().enabled = true;
			TweenScale newScale = gameObject.AddComponent<TweenScale>();
			
			newScale.from = oldScale.from;
			newScale.to = oldScale.to;
			newScale.animationCurve = oldScale.animationCurve;
			newScale.duration = oldScale.duration;
			newScale.delay = oldScale.delay;
			
			newScale.onFinished = oldScale.onFinished;
			newScale.PlayForward();
			Destroy(oldScale);
		}
		
		
	}
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
