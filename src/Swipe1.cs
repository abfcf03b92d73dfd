/*
 * Turns horizontal swipes into paging through a row of level pages with indices 0 to 9. EasyTouch
 * swipe-end events call MoveLeft or MoveRight. These tween the button panel 1000 units along local
 * x, play this object's AudioSource, step currentIndex, and update the start button, lock marker
 * and page texts for the new level. canMove blocks further moves until the ChangePos coroutine
 * removes the tween half a second later. The chosen index is kept in the static levelno and copied
 * to GlovalScripts.Gv_LevelNum.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Swipe1 : MonoBehaviour {
    TextMesh textMesh;
    private GameObject trail;
    public GameObject buttonPanel;
    public GameObject[] buttonsArray;
    /// <summary>
    /// Index of the page now shown; MoveLeft and MoveRight keep it between 0 and 9, and levelno is
    /// set equal to it after every move.
    /// </summary>
    private int currentIndex;
    private Vector3 origPos, pos;
    public GameObject leftbutton,rightbutton,MainMenuController;
    /// <summary>
    /// Cleared when a move starts and set again only by ChangePos, so swipes during the 0.5 s tween
    /// are ignored instead of adding a second TweenPosition to the panel.
    /// </summary>
    private bool canMove = true;
    public float targetAlpha;
    public static int maxLevelsUnlocked;
    /// <summary>
    /// Static copy of the selected page index, shared by every instance and reset to 0 in Start.
    /// </summary>
    public static int levelno;
    public GameObject start;
    public GameObject[] leveltext;
    public GameObject locked;

	/// <summary>
	/// Subscribes to EasyTouch's static swipe events; the matching removal in OnDisable keeps a
	/// disable and re-enable cycle from registering each handler twice.
	/// </summary>
	void OnEnable()
	{
		EasyTouch.On_SwipeStart += On_SwipeStart;
				EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_SwipeEnd += On_SwipeEnd;
	}
	
	void OnDisable()
	{
		UnsubscribeEvent();
	}
	
	void OnDestroy()
	{
		UnsubscribeEvent();
	}
	
	/// <summary>
	/// Called from both OnDisable and OnDestroy; removing a handler that is not subscribed does
	/// nothing for C# events, so running it twice is harmless.
	/// </summary>
	void UnsubscribeEvent()
	{
		EasyTouch.On_SwipeStart -= On_SwipeStart;
        EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd-= On_SwipeEnd;
	}
    /// <summary>
    /// Starts on the first page with levelno and currentIndex both 0 and loads the unlocked count,
    /// which defaults to 0 when the key was never saved.
    /// </summary>
    void Start()
    {
        maxLevelsUnlocked = PlayerPrefs.GetInt("LevelsUnlocked",0);
        levelno = 0;
      currentIndex = 0;
        Debug.Log(maxLevelsUnlocked);
        for (int i = 0; i < 11; i++)
        {
        }

    } 
	
	// EasyTouch events

   void On_SwipeStart( Gesture gesture)
	{
              origPos = buttonPanel.transform.position;
       pos = new Vector3(origPos.x - 280, origPos.y, origPos.y);
		
		if (gesture.fingerIndex == 0 && trail == null)
		{
			Vector3 worldPos= gesture.GetTouchToWordlPoint(5);
		}

	}
	
	void On_Swipe( Gesture gesture)
	{
		Vector3 worldPos= gesture.GetTouchToWordlPoint(5);
	}

    void Update()
    {       
    }
	/// <summary>
	/// Routes a finished swipe by comparing the name of its direction: a right swipe shows the
	/// previous page, a left swipe the next, and any other direction does nothing.
	/// </summary>
	void On_SwipeEnd( Gesture gesture)
	{
		float swipeAngle = gesture.GetSwipeOrDragAngle();

        if (gesture.swipe.ToString()=="Right")
        {
            MoveRight();
        }

        if (gesture.swipe.ToString() == "Left")
        {
            MoveLeft();
        }

        MonoBehaviour.print(levelno);
    }

    /// <summary>
    /// Advances to the next page only when no tween is running and page 9 is not already shown.
    /// Example: at index 3 the panel tweens from x to x - 1000, currentIndex and levelno become 4,
    /// and page 4's text animation starts after page 3's is stopped.
    /// </summary>
    public void MoveLeft()
    {

        if (canMove == true)
        {

            MonoBehaviour.print("left");
            if (currentIndex < 9)
            {
                canMove = false;

                // A new TweenPosition is added on each move and set up through GetComponent;
                // ChangePos destroys it after the 0.5 s duration, so the next move gets a fresh
                // one.
                this.buttonPanel.AddComponent<TweenPosition>();

                this.buttonPanel.GetComponent<TweenPosition>().duration = 0.5f;

                this.buttonPanel.GetComponent<TweenPosition>().from = this.buttonPanel.transform.localPosition;

                this.buttonPanel.GetComponent<TweenPosition>().steeperCurves = false;

                this.buttonPanel.GetComponent<TweenPosition>().to = new Vector3(this.buttonPanel.transform.localPosition.x - 1000, this.buttonPanel.transform.localPosition.y, this.buttonPanel.transform.localPosition.z);

                this.buttonPanel.GetComponent<TweenPosition>().PlayForward();

                this.gameObject.GetComponent<AudioSource>().Play();

                // Started by name as a coroutine on this behaviour; it waits out the tween before
                // allowing the next move.
                StartCoroutine("ChangePos");

                currentIndex++;

                levelno = currentIndex;

                GlovalScripts.Gv_LevelNum = levelno;

                // A page is locked when its index is greater than the saved "Level" value, which
                // is 0 when absent. Example: with Level = 2, index 2 gives 3 > 3, which is false,
                // so start stays usable; index 3 gives 4 > 3, so start is disabled, the page text
                // hidden and the locked marker shown.
                if ((levelno + 1) > PlayerPrefs.GetInt("Level") + 1)
                {
                    start.GetComponent<Button>().interactable = false;
                    leveltext[levelno].GetComponent<UnityEngine.UI.Text>().enabled = false;
                    locked.SetActive(true);

                }
                else
                {
                    start.GetComponent<Button>().interactable = true;
                    leveltext[levelno].GetComponent<UnityEngine.UI.Text>().enabled = true;
                    locked.SetActive(false);
                }


                // Runs after the increment, so levelno is the page being arrived at. The previous
                // page's AnimateText coroutine is stopped, the new page's is started, and the
                // previous page's type component is disabled. Stopping by name only ends a
                // coroutine that was started by name on that same component.
                if (levelno == 0)
                {

                    leveltext[1].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[0].GetComponent<type>().StartCoroutine("AnimateText");

                }

                else if (levelno == 1)
                {
                    leveltext[0].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[1].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[0].GetComponent<type>().enabled = false;
                }

                else if (levelno == 2)
                {
                    leveltext[1].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[2].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[1].GetComponent<type>().enabled = false;
                }

                else if (levelno == 3)
                {
                    leveltext[2].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[3].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[2].GetComponent<type>().enabled = false;
                }

                else if (levelno == 4)
                {
                    leveltext[3].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[4].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[3].GetComponent<type>().enabled = false;
                }

                else if (levelno == 5)
                {
                    leveltext[4].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[5].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[4].GetComponent<type>().enabled = false;
                }

                else if (levelno == 6)
                {
                    leveltext[5].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[6].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[5].GetComponent<type>().enabled = false;
                }

                else if (levelno == 7)
                {
                    
                    leveltext[6].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[7].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[6].GetComponent<type>().enabled = false;
                }

                else if (levelno == 8)
                {
                    leveltext[7].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[8].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[7].GetComponent<type>().enabled = false;
                }
                else if (levelno == 9)
                {
                    leveltext[8].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[9].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[8].GetComponent<type>().enabled = false;
                }

            }
        }
    }


    /// <summary>
    /// Counterpart of MoveLeft for the previous page: allowed only above index 0, it tweens the
    /// panel to x + 1000 and decrements currentIndex.
    /// </summary>
    public void MoveRight()
    {
        if (canMove == true)
        {

            MonoBehaviour.print("Right");
            if (currentIndex > 0)
            {
                canMove = false;

                this.gameObject.GetComponent<AudioSource>().Play();
                this.buttonPanel.AddComponent<TweenPosition>();

                this.buttonPanel.GetComponent<TweenPosition>().duration = 0.5f;

                this.buttonPanel.GetComponent<TweenPosition>().from = this.buttonPanel.transform.localPosition;

                this.buttonPanel.GetComponent<TweenPosition>().steeperCurves = false;

                this.buttonPanel.GetComponent<TweenPosition>().to = new Vector3(this.buttonPanel.transform.localPosition.x + 1000, this.buttonPanel.transform.localPosition.y, this.buttonPanel.transform.localPosition.z);


                // Unlike MoveLeft, this chain runs before the decrement, so levelno is still the
                // page being left. Example: from levelno 3 it stops page 3's animation, starts
                // page 2's and disables page 3's type component, then currentIndex becomes 2.
                if (levelno == 9)
                {
                    leveltext[9].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[8].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[9].GetComponent<type>().enabled = false;
                }

                else if (levelno == 8)
                {
                    leveltext[8].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[7].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[8].GetComponent<type>().enabled = false;
                }

                else if (levelno == 7)
                {
                    leveltext[7].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[6].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[7].GetComponent<type>().enabled = false;
                }

                else if (levelno == 6)
                {
                    leveltext[6].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[5].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[6].GetComponent<type>().enabled = false;
                }

                else if (levelno == 5)
                {
                    leveltext[5].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[4].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[5].GetComponent<type>().enabled = false;
                }

                else if (levelno == 4)
                {
                    leveltext[4].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[3].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[4].GetComponent<type>().enabled = false;
                }

                else if (levelno == 3)
                {
                    leveltext[3].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[2].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[3].GetComponent<type>().enabled = false;
                }

                else if (levelno == 2)
                {
                    leveltext[2].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[1].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[2].GetComponent<type>().enabled = false;
                }

                else if (levelno == 1)
                {
                    leveltext[1].GetComponent<type>().StopCoroutine("AnimateText");
                    leveltext[0].GetComponent<type>().StartCoroutine("AnimateText");

                    leveltext[1].GetComponent<type>().enabled = false;
                }

                // Started only after the text swap above; canMove stays false until it finishes.
                this.StartCoroutine("ChangePos");

                currentIndex--;
                levelno = currentIndex;
                GlovalScripts.Gv_LevelNum = levelno;

                // Same lock rule as in MoveLeft, applied to the page just arrived at.
                if ((levelno + 1) > PlayerPrefs.GetInt("Level") + 1)
                {
                    start.GetComponent<Button>().interactable = false;
                    leveltext[levelno].GetComponent<UnityEngine.UI.Text>().enabled = false;
                    locked.SetActive(true);
                }
                else
                {
                    start.GetComponent<Button>().interactable = true;
                    leveltext[levelno].GetComponent<UnityEngine.UI.Text>().enabled = true;
                    locked.SetActive(false);

                }

            }


        }

    }
    /// <summary>
    /// Waits the tween's 0.5 s duration, removes the TweenPosition from the panel and allows moves
    /// again. Keep the wait equal to the duration set in MoveLeft and MoveRight, because a shorter
    /// wait destroys the tween before the panel reaches its target.
    /// </summary>
    IEnumerator ChangePos()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(this.buttonPanel.GetComponent<TweenPosition>());
        canMove = true;
    }

	
	
}
