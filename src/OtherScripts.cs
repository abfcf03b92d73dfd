/*
 * Runs the mission flow for the level chosen in GlovalScripts.Gv_LevelNum. Start picks the ship
 * model from swipejhaz.jhazno and activates that level's object group, skybox, weather and target
 * count. Update lowers the count on a ring pass (ringTonguaFlag) or a kill
 * (GlovalScripts.Denstorny_flag) and keeps the message label up for a timed window while otherFlag
 * is set. Through textChangeFlag it rewrites the text and reveals follow-up objectives, and on
 * reaching zero it shows landing markers and a blinking material. It also drives the enemy-left
 * slider, freezes time on GlovalScripts.Levelsuccesflag and mirrors GlovalScripts.soundBool into
 * the audio pause.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class OtherScripts : MonoBehaviour {
	public GameObject  TimeBomb;
	/// <summary>
	/// One-shot signal for a ring pass: Update lowers the count by one each time it sees it set,
	/// then clears it.
	/// </summary>
	public bool ringTonguaFlag;
	/// <summary>
	/// Blink timer and state: blinkValue flips between 0 and 1 each time blinkTime runs out, then
	/// blinkTime restarts at 0.7 seconds.
	/// </summary>
	private float blinkTime = 0.7f;
	private int blinkValue ;
	public GameObject rain;
	private   ETPlayer etplayer;
	private   AeroplaneUserControl4Axis userControl;
	/// <summary>
	/// Targets still to clear; each decrement is a whole 1 from the whole counts set in Start, so
	/// the == 0, == 1 and == 7 checks stay exact for a float.
	/// </summary>
	public float LevelTargetCount;
	public Transform creatPos;
	public Transform ourPlane;
	/// <summary>
	/// While set, the text block in Update runs that frame; otherFlag keeps it set for the whole
	/// message window.
	/// </summary>
	public bool textChangeFlag;
	/// <summary>
	/// Lets the intro text be written once; only levels 0, 1, 5, 7 and 9 set it in Start, so the
	/// other levels skip their intro branch.
	/// </summary>
	public bool firstshowflag= false;  
	public bool enemyOneKilledflag;
	/// <summary>
	/// Stays true for about lvshowtime seconds of success frames, bounding how long the success
	/// branch runs.
	/// </summary>
	public bool lvSuccessflag = true;
	/// <summary>
	/// While true, the message sprite is shown and firstOthershowtime counts down to close it.
	/// </summary>
	public bool otherFlag = true; 
	public bool levelsSuccesfalg;
	
	private float lvshowtime = 2f;
	/// <summary>
	/// The first message window lasts 10 seconds; later windows reset to 6, and the success branch
	/// forces 3.
	/// </summary>
	public float firstOthershowtime = 10f; 
	public GameObject OilShip;
	public GameObject ExciseAir;
	public GameObject r2;
	public GameObject r1;
	public Slider enemyleft ;
	/// <summary>
	/// Initial count kept as the slider's denominator.
	/// </summary>
	public float levelenemycount;
	public Slider speedslider;
	
	
	/// <summary>
	/// Shared message label; every objective and success text is written into it.
	/// </summary>
	public UILabel otherLabel;
	
	public GameObject  otherSprit;
	public GameObject  speedshashke;
	
	
	/// <summary>
	/// Landing markers shown by the success branch in levels 0 to 8.
	/// </summary>
	public GameObject parkking_down;
	public GameObject parkking_up;
	
	public GameObject island;
	public GameObject carrier;
	public GameObject up_mark;
	
	/// <summary>
	/// One object group per level; Start activates the one matching Gv_LevelNum and hides Level_0
	/// for every other level.
	/// </summary>
	public GameObject Level_0;
	public GameObject Level_1;
	public GameObject Level_2;
	public GameObject Level_3;
	public GameObject Level_4;
	public GameObject Level_5;
	public GameObject Level_6;
	public GameObject Level_7;
	public GameObject Level_8;
	public GameObject Level_9;
	
	public GameObject ChangRukPlane;
	public GameObject showcarrier;
	public Material ChangRuckMaterial;
	bool showflag = true;          
	/// <summary>
	/// Start reads indices 0 to 3, so at least four skyboxes are needed.
	/// </summary>
	public Material[] skyboxes ;
	public GameObject nuclearplant;
	public GameObject nuclearplantdummy;
	public GameObject lighthouse;
	public GameObject lighthousedummy;
	public GameObject dummyships;
	public GameObject dummyshipsdestroy;
	public GameObject dummyships10 ;
	public GameObject dummyshipsdestroy10;
	public GameObject newCarrier;
	/// <summary>
	/// Makes the mid-level objective reveal force textChangeFlag only once.
	/// </summary>
	public bool dummyshow;
	
	public GameObject jhass0;
	public GameObject jhass1;
	public GameObject jhass2;
	
	public Animation lightning1 ;
	public Animation lightning2 ;
	public Light barylight;
	
	
	void Start (){	
		
		
		// Exactly one of the three ship models is left active; other jhazno values leave them as
		// they are.
		if(swipejhaz.jhazno == 0) {
			jhass0.SetActive(true);
			jhass1.SetActive(false);
			jhass2.SetActive(false);
		}
		else  if(swipejhaz.jhazno == 1) {
			jhass1.SetActive(true);
			jhass0.SetActive(false);
			jhass2.SetActive(false);
		}
		else  if(swipejhaz.jhazno == 2) {
			jhass2.SetActive(true);
			jhass1.SetActive(false);
			jhass0.SetActive(false);
		}
		
		
		// Static flags shared with other scripts are reset here because static fields keep their
		// values across scene loads.
		GlovalScripts.show_label_flag = false;
		speedshashke.SetActive(false);
		etplayer = (ETPlayer)FindObjectOfType(typeof(ETPlayer));
		userControl = (AeroplaneUserControl4Axis)FindObjectOfType (typeof(AeroplaneUserControl4Axis));
		otherFlag = true;
		firstshowflag = false;
		dummyshow = false;
		GlovalScripts.gloval_levelTargetOk = false; 
		// Every level except 0 also hides Level_0, which is activated in level 0's own branch.
		if(GlovalScripts.Gv_LevelNum == 0   )
		{
			lvSuccessflag = true;
			firstshowflag = true;
			r1.gameObject.SetActive(true);
			
			
			// Four steps in level 0, traced in Update: the first ring takes 4 to 3 and brings the
			// fighter, its kill takes 3 to 2 and brings the oil tanker, that kill takes 2 to 1 and
			// shows ring r2, and passing it reaches 0.
			LevelTargetCount = 4;
			Level_0.gameObject .SetActive(true);
			RenderSettings.skybox = skyboxes[0] ;
			
			
		}else if(GlovalScripts.Gv_LevelNum == 1  )
		{
			LevelTargetCount = 5;
			lvSuccessflag = true;
			firstshowflag = true;
			Level_1.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[0] ;
			
			
		}
		else if(GlovalScripts.Gv_LevelNum == 2   )
		{
			LevelTargetCount = 4;
			lvSuccessflag = true;
			Level_2.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[1] ;
			
		}
		else if(GlovalScripts.Gv_LevelNum == 3  )
		{
			LevelTargetCount = 5;
			
			lvSuccessflag = true;
			
			Level_3.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[2] ;
			
			
		}
		else if(GlovalScripts.Gv_LevelNum == 4   )
		{		
			LevelTargetCount = 4;
			lvSuccessflag = true;
			
			Level_4.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			rain.gameObject.SetActive(true);
			// Rainy levels 4, 6 and 8 also start the repeating lightning loop.
			StartCoroutine (lightningeffect ());
			RenderSettings.skybox = skyboxes[2] ;
			
			
		}
		else if(GlovalScripts.Gv_LevelNum == 5   )
		{
			LevelTargetCount = 8;
			firstshowflag = true;
			lvSuccessflag = true;
			
			
			Level_5.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[2] ;
		}
		else if(GlovalScripts.Gv_LevelNum == 6   )
		{
			LevelTargetCount = 8;
			lvSuccessflag = true;
			
			Level_6.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[3] ;
			rain.gameObject.SetActive(true);
			StartCoroutine (lightningeffect ());
			
		}
		else  if(GlovalScripts.Gv_LevelNum == 7   )
		{
			LevelTargetCount = 13;
			lvSuccessflag = true;
			firstshowflag = true;
			Level_7.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			RenderSettings.skybox = skyboxes[0] ;
			
			
		}
		else  if(GlovalScripts.Gv_LevelNum == 8   )
		{
			LevelTargetCount = 8;
			lvSuccessflag = true;
			
			Level_8.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			rain.SetActive(true);
			StartCoroutine (lightningeffect ());
			RenderSettings.skybox = skyboxes[2] ;
		}
		else  if(GlovalScripts.Gv_LevelNum == 9   )
		{
			LevelTargetCount = 16;
			lvSuccessflag = true;
			
			firstshowflag = true;
			Level_9.gameObject .SetActive(true);
			Level_0.gameObject .SetActive(false);
			Level_9.gameObject .SetActive(true);
			RenderSettings.skybox = skyboxes[3] ;
		}
		// Snapshot of the starting count; the slider divides the live count by it.
		levelenemycount = LevelTargetCount;
		
		
	}
	
	/// <summary>
	/// Plays both lightning animations and waits a whole 5 to 9 seconds (the int Random.Range
	/// excludes 10). It then starts a new copy of itself and ends, so it repeats until coroutines
	/// on this component stop.
	/// </summary>
	public IEnumerator lightningeffect()
	{	
		
		lightning1.Play ();	
		lightning2.Play ();
		yield return new WaitForSeconds (Random.Range (5, 10));
		StartCoroutine (lightningeffect ());
	}
	void Update () {	
		// A ring pass sets textChangeFlag so this frame's text block can react to the new count.
		if(ringTonguaFlag){
			LevelTargetCount-=1;
			textChangeFlag = true;
			ringTonguaFlag = false;			
			// Ring-driven completion sets success here, and the same frame's text block then
			// reaches the success branch.
			if(LevelTargetCount == 0)
			{
				levelsSuccesfalg = true;
			}
		}
		// A kill signal; in level 0 it also reports the target met and reopens the message window.
		if(GlovalScripts.Denstorny_flag)
		{ 
			LevelTargetCount-=1;
			if(GlovalScripts.Gv_LevelNum == 0   )
			{
				
				GlovalScripts.gloval_levelTargetOk = true;
				otherFlag = true;
				textChangeFlag = true;
				ringTonguaFlag = false;			
				
			}
			
			GlovalScripts.Denstorny_flag = false;
			// Reaching zero opens a message window, and the window's textChangeFlag then lets the
			// success branch run.
			if(LevelTargetCount == 0)
			{
				otherFlag = true;
				levelsSuccesfalg = true;				
			}else
			{
				
			}
			
		}
		
		if(GlovalScripts.landdingfindFlag && GlovalScripts.LanddingSuccesFlag)
		{
			otherLabel .gameObject .SetActive(false);
			
		}
		
		
		
		//物体 up
		if(GlovalScripts.Gv_LevelNum == 1   )
		{
			// At the reveal threshold (1 left in levels 1 and 5, 7 left in levels 7 and 9),
			// textChangeFlag is forced once, even if no message window is open, so the reveal
			// branch below runs.
			if(LevelTargetCount == 1 && !dummyshow)
			{
				textChangeFlag = true;
				dummyshow = true;	
			}
			
		}			
		else if(GlovalScripts.Gv_LevelNum == 5   )
		{
			if(LevelTargetCount == 1 && !dummyshow)
			{
				textChangeFlag = true;
				dummyshow = true;	
			}
			
		}
		else if(GlovalScripts.Gv_LevelNum == 7   )
		{
			
			if(LevelTargetCount == 7 && !dummyshow)
			{
				textChangeFlag = true;
				dummyshow = true;	
			}
		}
		else if(GlovalScripts.Gv_LevelNum == 9   )
		{
			if(LevelTargetCount == 7 && !dummyshow)
			{
				textChangeFlag = true;
				dummyshow = true;	
			}
		}
		//物体 down
		if(otherFlag)
		{
			// Holding textChangeFlag on for the whole window makes the text block below rerun
			// every frame. When the countdown passes zero, both flags drop and the next window
			// starts from 6 seconds.
			otherSprit.gameObject .SetActive (true);
			textChangeFlag = true;
			firstOthershowtime -=Time.deltaTime;
			if(firstOthershowtime <0)
			{
				otherFlag = false;
				firstOthershowtime = 6;
				otherSprit.gameObject .SetActive (false);		
				textChangeFlag = false;
			}
		}
		
		if(textChangeFlag)
		{
			//物体 up
			if(GlovalScripts.Gv_LevelNum == 1   )
			{
				
				
				
				if(LevelTargetCount == 1)
				{
					
					
					// Runs every frame of the window; the null check skips the lighthouse once
					// Unity has destroyed it, while lighthousedummy is hidden regardless.
					if(lighthouse != null)
					{
						lighthouse.SetActive(true);
						
						
					}
					
					lighthousedummy.SetActive(false);
					
					otherLabel.text = "Super Job. Now destroy the Light House";
					otherFlag = true;					
				}
			}			
			else if(GlovalScripts.Gv_LevelNum == 5   )
			{
				
				if(LevelTargetCount == 1)
				{
					if(nuclearplant != null)
					{
						nuclearplant.SetActive(true);					
					}
					nuclearplantdummy.SetActive(false);					
					otherLabel.text = "Super Job. Now destroy the Nuclear Reactor";
					otherFlag = true;					
				}
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 7   )
			{
				
				if(LevelTargetCount == 7)
				{
					
					// Same swap as the lighthouse case, with the destroyable ship group replacing
					// dummyships.
					if(dummyshipsdestroy != null)
					{
						dummyshipsdestroy.SetActive(true);
						
					}
					dummyships.SetActive(false);
					otherLabel.text = "Super Job. Now destroy the Ships";
					otherFlag = true;					
				}
			}
			else if(GlovalScripts.Gv_LevelNum == 9   )
			{
				if(LevelTargetCount == 7)
				{
					
					if(dummyshipsdestroy10 != null)
					{
						dummyshipsdestroy10.SetActive(true);						
					}
					dummyships10.SetActive(false);
					otherLabel.text = "Super Job. Now destroy the Ships";
					otherFlag = true;					
				}
				
			}
			//物体 down
			
			
			
			
			
			
			
			
			
			//文字 up
			if(GlovalScripts.Gv_LevelNum == 0   )
			{
				// Level 0 texts are keyed on the remaining count, matching the four-step order set
				// up in Start.
				if(firstshowflag)
				{
					otherLabel.text = " take Off and Pass through the rings";
					otherFlag = true;
					firstshowflag = false;				
				}
				
				if(LevelTargetCount == 3)
				{
					ExciseAir.gameObject .SetActive(true);					
					otherLabel.text = "Super Job. Now destroy the Air Fighter Plane. Swipe Right And Left To Roll ";
					otherFlag = true;					
				}
				if(LevelTargetCount == 2)
				{
					OilShip .gameObject .SetActive(true);					
					otherLabel.text = "Perfect. Destroy the oil tanker ship";
					otherFlag = true;													
				}			
				if(LevelTargetCount == 1)
				{
					r2.SetActive(true);					
					otherLabel.text = "Great job. Pass through the second ring";
					otherFlag = true;					
				}
				// This success branch works the same way in every level: it runs while
				// lvSuccessflag holds and resets firstOthershowtime to 3 each frame. With
				// lvshowtime at 2, the prompt is held for about 2 seconds, and the window's last
				// 3-second countdown follows, so it shows for about 5 seconds in all.
				if(levelsSuccesfalg &&  LevelTargetCount == 0 && lvSuccessflag)
				{	
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					parkking_up.gameObject .SetActive(true);
					parkking_down.gameObject .SetActive(true);					
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					
					GlovalScripts.show_label_flag =true;
					
					
				}
			}else if(GlovalScripts.Gv_LevelNum == 1  )
			{
				if(firstshowflag)
				{			
					otherLabel.text = "Kill All The Enemies And Then Destroy The LightHouse";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					parkking_up.gameObject .SetActive(true);
					parkking_down.gameObject .SetActive(true);
					otherFlag = true;
					otherLabel.text = "Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
				}
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 2   )
			{
				
				
				
				if(firstshowflag)
				{			
					otherLabel.text = "navigate and eliminate all naval enemies in the scene within the allotted time limit 10 minutes";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					// Level 2 also clears both global time-bomb flags on success.
					GlovalScripts.timeBBfalg =false;
					GlovalScripts.timebombflag = false;
					parkking_up.gameObject .SetActive(true);
					parkking_down.gameObject .SetActive(true);
					otherFlag = true;
					otherLabel.text = "Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
				}
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 3  )
			{
				
				
				
				if(firstshowflag)
				{			
					otherLabel.text = "navigate and eliminate all naval and air enemies in the scene within the allotted time limit 20";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
						lvSuccessflag = false;					
					parkking_up.gameObject .SetActive(true);
					parkking_down.gameObject .SetActive(true);					
					// Level 3 hides its TimeBomb object and clears the global timer flag on
					// success.
					this.TimeBomb.gameObject .SetActive (false);	
					GlovalScripts.timeBBfalg =false;					
					otherFlag = true;
					otherLabel.text = "Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					
					GlovalScripts.show_label_flag =true;
					
					
				}
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 4   )
			{		
				if(firstshowflag)
				{			
					otherLabel.text = "fight with a naval ship BOSS, fighting against air enemies as well. The objective here is to damage the BOSS ship enough to destroy it and clear the level ";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					parkking_up.gameObject .SetActive (true);
					parkking_down.gameObject .SetActive (true);
					otherFlag = true;
					otherLabel.text = "Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					
					GlovalScripts.show_label_flag =true;
					
					
				}
				
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 5   )
			{
				
				if(firstshowflag)
				{			
					otherLabel.text = "Kill All The Enimies And Then Destroy The Nuclear Factory!";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					
					
					parkking_up.gameObject .SetActive (true);
					parkking_down.gameObject .SetActive (true);
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
					
					
					
				}
				
				
			}
			else if(GlovalScripts.Gv_LevelNum == 6   )
			{
				if(firstshowflag)
				{			
					otherLabel.text = "6 fighters and 3 ships are attacking the islands. If those ships approach islands, you’ll be lost everything. Sink them all under the sea.";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					
					
					parkking_up.gameObject .SetActive (true);
					parkking_down.gameObject .SetActive (true);
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					
					GlovalScripts.show_label_flag =true;
					
					
				}
				
			}
			else  if(GlovalScripts.Gv_LevelNum == 7   )
			{
				
				if(firstshowflag)
				{			
					otherLabel.text = "Kill The Enimies And Destroy Enimies Ship From There Base!";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					
					
					
					parkking_up.gameObject .SetActive (true);
					parkking_down.gameObject .SetActive (true);
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
				}
				
				
			}
			else  if(GlovalScripts.Gv_LevelNum == 8   )
			{
				if(firstshowflag)
				{			
					otherLabel.text = "Rescuing oil tanker: Few days ago, an oil tanker was suddenly disappeared. A reconnaissance sent us the telegraphic message it’s found near sea. Terrorists are escorting it. Take off and rescue it. ";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					
					
					parkking_up.gameObject .SetActive (true);
					parkking_down.gameObject .SetActive (true);
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
					
				}
			}
			else  if(GlovalScripts.Gv_LevelNum == 9   )
			{
				if(firstshowflag)
				{			
					otherLabel.text = "Kill All The Enimies, Destroy There Base And Than Land Your FighterJet On There Base!";											
					firstshowflag = false;				
				}
				
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{				
					lvshowtime -= Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag = false;
					}
					
					// Level 9 shows newCarrier instead of the parking markers.
					newCarrier.SetActive (true);
					otherFlag = true;
					otherLabel.text = " Nice. Now land it on the aircraft career.";
					firstOthershowtime =3;
					GlovalScripts.show_label_flag =true;
					
					
				}
			}
			
			
			
			
		}		
		//任务完成
		if(levelsSuccesfalg )
		{
			// Blinks ChangRuckMaterial between black and white: with blinkTime at 0.7, blinkValue
			// goes from 0 to 1 after 0.7 seconds and the colour becomes (1,1,1), then it returns
			// to 0 another 0.7 seconds later.
			ChangRukPlane.gameObject .SetActive(true);
			blinkTime -=Time.deltaTime;
			if(blinkTime < 0)
			{
				if(blinkValue == 0)
				{
					blinkTime = 0.7f;
					blinkValue = 1;
				}else
				{
					blinkTime = 0.7f;
					blinkValue = 0;
				}
				
			}
			ChangRuckMaterial.color = new Color(blinkValue,blinkValue,blinkValue);
			
			
		}
		
		// Setting timeScale to 0 also makes Time.deltaTime 0, so every timer in this script stops
		// advancing.
		if(GlovalScripts.Levelsuccesflag)
		{
			otherLabel .gameObject .SetActive(false);
			Time.timeScale = 0f;
			
		}
		// Fraction of targets left; for example, 4 of 16 in level 9 gives 0.25.
		enemyleft.value = LevelTargetCount/levelenemycount;	
		
		// Applied every frame, so a change to GlovalScripts.soundBool takes effect on the next
		// frame.
		if(!GlovalScripts.soundBool)
		{
			AudioListener.pause = true;
		}else
		{
			AudioListener.pause = false;
		}
		
	}
	
}
