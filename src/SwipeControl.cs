/*
 * Detects mouse swipes by polling button 0 each frame. A press records the start time and screen
 * position, and a release measures the drag and classifies it as Left, Right, Up or Down. Left and
 * Right swipes set a rotation trigger on the Animator of the object named "Jet Plane", but only
 * while both weelquickOpen flags are false.
 */
using UnityEngine;
 
public class SwipeControl : MonoBehaviour {
 
    private float touchStartingTime;
    private float touchEndingTime;
    private Vector2 touchStartingPos;
    private Vector2 touchEndingPos;
 
    public float maxTimeToConsiderSwipe = 1f; //sec
    public float minDistanceToConsiderSwipe = 0.5f;
 
 
	void Start () {
		
	}
 
    void Update()
    {
 
        if (Input.GetMouseButtonDown(0))
        {

            OnMouseDown1();
        }
        else if(Input.GetMouseButtonUp(0))
        {

            OnMouseUp1();
        }
    }
 
    void OnMouseDown1()
    {

        touchStartingTime = Time.time;
        touchStartingPos = Input.mousePosition;
 
    }
 
    void OnMouseUp1()
	{
        touchEndingPos = Input.mousePosition;
        touchEndingTime = Time.time;
 
        float swipeDistance        = Vector2.Distance(touchStartingPos, touchEndingPos);
        // Drags shorter than 20 screen pixels are treated as taps and ignored.
        if(swipeDistance < 20f) {
            return;
        }
		float swipeTime            = touchEndingTime - touchStartingTime;
        Vector2 swipeDirectionVec  = touchEndingPos - touchStartingPos;
        // Angle in degrees, from 0 to 180, measured from straight left. Example: a drag from (100,
        // 100) to (300, 110) gives (200, 10), about 177° from (-1, 0), so it counts as a Right
        // swipe.
        float swipeAngle           = Vector2.Angle(swipeDirectionVec, -Vector2.right);
 
        // The angle has no sign, so for the 45 to 135 degree band the vertical order of the two
        // points decides between Up and Down.
        if(touchEndingPos.y > touchStartingPos.y) {
            if(swipeAngle >= 0f && swipeAngle < 45f){
                Swiped(SwipeDirection.Left);
            } else if(swipeAngle >= 45f && swipeAngle < 135f){
                Swiped(SwipeDirection.Up);
            } else if(swipeAngle >= 135f && swipeAngle <= 180f){
                Swiped(SwipeDirection.Right);
            } else {            
                Debug.LogError(swipeAngle);
            }
            }  else {
            if(swipeAngle >= 0f && swipeAngle < 45f){
                Swiped(SwipeDirection.Left);
            } else if(swipeAngle >= 45f && swipeAngle < 135f){
                Swiped(SwipeDirection.Down);
            } else if(swipeAngle >= 135f && swipeAngle <= 180f){
                Swiped(SwipeDirection.Right);
            } else {            
                Debug.LogError(swipeAngle);
            }
		}
	}
 
    void Swiped(SwipeDirection swipedDirection)
    {
		print (swipedDirection);
		// The plane is looked up by name on each swipe, so it must exist in the scene whenever a
		// left or right swipe fires; up and down swipes send nothing.
		if(!weelquickOpen.weel_landing_anable_flag && !weelquickOpen.ff)
		{
		if(swipedDirection==SwipeDirection.Right)
		{
				GameObject.Find("Jet Plane").GetComponent<Animator>().SetTrigger("JahaazRotateRight");
		}
		
			else if(swipedDirection==SwipeDirection.Left)
			{
				GameObject.Find("Jet Plane").GetComponent<Animator>().SetTrigger("JahaazRotateLeft");
			}
		}
	}
}
