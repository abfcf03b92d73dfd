// Stand-in for the EasyTouch package: the EasyTouch script reads the pointer each frame and raises
// the static swipe events for a drag with the left button; Gesture holds what this project reads.
using UnityEngine;

public class EasyTouch : MonoBehaviour {
	public static event System.Action<Gesture> On_SwipeStart, On_Swipe, On_SwipeEnd;
	Vector2 startPosition;
	bool pressed, swiping;

	protected void Update () {
		Vector2 position = Input.mousePosition;
		if (Input.GetMouseButtonDown(0)) {
			pressed = true;
			swiping = false;
			startPosition = position;
		}
		if (!pressed) return;
		Gesture gesture = new Gesture(startPosition, position);
		if (!swiping && Vector2.Distance(startPosition, position) > 0) {
			swiping = true;
			if (On_SwipeStart != null) On_SwipeStart(gesture);
		}
		if (swiping && On_Swipe != null) On_Swipe(gesture);
		if (Input.GetMouseButtonUp(0)) {
			pressed = false;
			if (swiping && On_SwipeEnd != null) On_SwipeEnd(gesture);
		}
	}
}

public class Gesture {
	public int fingerIndex;
	// Left, Right, Up or Down by the drag's main axis.
	public SwipeDirection swipe;
	readonly Vector2 position, drag;

	public Gesture (Vector2 start, Vector2 position) {
		this.position = position;
		drag = position - start;
		swipe = System.Math.Abs(drag.x) >= System.Math.Abs(drag.y)
			? (drag.x < 0 ? SwipeDirection.Left : SwipeDirection.Right)
			: (drag.y > 0 ? SwipeDirection.Up : SwipeDirection.Down);
	}

	// Degrees from the screen's right, counter-clockwise.
	public float GetSwipeOrDragAngle () {
		return (float)(System.Math.Atan2(drag.y, drag.x) * 180 / System.Math.PI);
	}

	// There is no camera: the pointer's screen point at depth z.
	public Vector3 GetTouchToWordlPoint (float z) {
		return new Vector3(position.x, position.y, z);
	}
}
