/*
 * Runs one hunting level. Awake spawns the lion prefab chosen by Upgradelion.lionnumber at
 * "Playerpos" and fades the "Screen" overlay out. Start zeroes the static coin and kill counters,
 * which any script can add to. Each frame, Update starts the completion sequence once every kill
 * count equals its target and move.animationend is set. It also turns Run and Notrun touches into
 * the shared flag move.isrunning. Mouse clicks go to clickcontrol, which handles Continue and the
 * pause menu's Close, Home and Reset. waitforlevelcomplete hides the controls, slides in the
 * results, and awards one to three stars by coins.
 */
using UnityEngine;
using System.Collections;

public class leveltarget : MonoBehaviour {
	
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; Awake resets it before the first Update of
	/// the level.
	/// </summary>
	public   static bool islevelcomplete;	
	/// <summary>
	/// Coin count needed for three stars in waitforlevelcomplete.
	/// </summary>
	public int cointstarget;
	public int constantanimalcount;
	public int movinganimalcount;
	/// <summary>
	/// Static counters survive scene loads, which is why Start sets them back to zero on every
	/// load.
	/// </summary>
	public  static int coinscollected;
	public  static  int constantanimalkilled;
	public  static  int movinganimalkilled;
	public  int zebratarget;
	public  static  int zebrakilled;
	public  int beartarget;
	public  static  int bearkilled;
	public int elephanttarget;
	public static int elephantkilled;
	public int stagtarget;
	public static int stagkilled;
	public int rhinotarget;
	public static int rhinokilled;
	public int boartarget;
	public static int boarkilled;
	public int wolftarget;
	public static int wolfkilled;
	/// <summary>
	/// Written only on touch events below, as " : Canceled" or " : Ended" plus the finger id.
	/// </summary>
	public static string StringIs = " ??";
	public int Levelreward;
	/// <summary>
	/// Copied from the instance fields in Start so other scripts can read the values without a
	/// reference to this component.
	/// </summary>
	public static int Levelrewardassingned;
	public int Animalstokill;
	public static int Animalstobekilled;
	private GameObject Lion;
	private bool ishold;
	private int fingerid;
	private int count ;
	void Awake(){
		islevelcomplete=false;
		// The prefab path is "Lion" followed by the number, e.g. lionnumber 3 loads "Lion3".
		Lion=(GameObject) Instantiate(Resources.Load("Lion" + Upgradelion.lionnumber), GameObject.Find("Playerpos").transform.position, GameObject.Find("Playerpos").transform.rotation);
		        iTween.FadeTo(GameObject.Find ("Screen").gameObject, iTween.Hash ("alpha", 0, "time", 0.5f, "delay", .01, "easetype", "easeOutQuint"));
	}
	void Start () {
		coinscollected = 0;
		constantanimalkilled =0;
		movinganimalkilled=0;
		zebrakilled=0;
		bearkilled=0;
		elephantkilled=0;
		stagkilled=0;
		rhinokilled=0;
		boarkilled=0;
		wolfkilled=0;
		Levelrewardassingned=Levelreward;
		Animalstobekilled=Animalstokill;
	}
	
	// Update is called once per frame
	void Update () {
		
		   if (Input.GetMouseButtonDown(0)) {
	            clickcontrol(Input.mousePosition);
	        }
		// Needs each kill count to match its target exactly; overshooting a target never completes
		// the level. The coroutine sets islevelcomplete at once, so it is started only once.
		if (zebrakilled==zebratarget && bearkilled==beartarget && elephantkilled==elephanttarget && stagkilled==stagtarget && rhinokilled==rhinotarget && boarkilled==boartarget && wolfkilled==wolftarget && zebrakilled==zebratarget && move.animationend && !islevelcomplete)
		{
			
			
			StartCoroutine(waitforlevelcomplete());
			
		}	
  
		if(Input.touches.Length<0){
	
		}
   
		else 
		{
	       
		
			foreach (Touch touch in Input.touches) {
	     	  
				// Pressing Run records that finger's id, so only the same finger's release stops
				// running. Running starts only while no Notrun button is held.
				if (touch.phase == TouchPhase.Began && touch.phase != TouchPhase.Stationary)
				{
					if(GameObject.Find("Run").guiTexture.HitTest(touch.position) && GameObject.Find("Run").activeInHierarchy)
					{
						fingerid=touch.fingerId;
						if(!(ishold))
						{
							move.isrunning=true;
							
						}
						
					}
					// Holding Notrun or Notrun1 sets ishold, which blocks Run from starting. A
					// stop is then scheduled after 1 s, or at once when attacking.
					if((GameObject.Find("Notrun").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun").activeInHierarchy) || (GameObject.Find("Notrun1").guiTexture.HitTest(touch.position) && GameObject.Find("Notrun1").activeInHierarchy))
					{
						
						ishold=true;
						if (!(move.isattacking))
						{
							StartCoroutine(waitforwalk(1f));
						}
						else
						{
							StartCoroutine(waitforwalk(0f));
							
						}
					}
				}
				// Mouse button was released or finger was lifted from the screen
				if(touch.phase == TouchPhase.Canceled && GameObject.Find("Run").guiTexture.HitTest(touch.position) && GameObject.Find("Run").activeInHierarchy)
				{
					StringIs=" : Canceled";
				
				}
				
				// Releasing a Notrun button clears ishold and schedules a stop with the same 1 s
				// or 0 s delay.
				if (touch.phase == TouchPhase.Ended
				    || touch.phase == TouchPhase.Canceled)
				{
					if((GameObject.Find("Notrun").guiTexture.HitTest(touch.position)  && GameObject.Find("Notrun").activeInHierarchy) || (GameObject.Find("Notrun1").guiTexture.HitTest(touch.position)  && GameObject.Find("Notrun1").activeInHierarchy))
					{
						ishold=false;
						if (!(move.isattacking))
						{
							StartCoroutine(waitforwalk(1f));
						}
						else
						{
							StartCoroutine(waitforwalk(0f));
							
						}
					}
					
					// Only the finger that pressed Run, lifted while still over the button, ends
					// the hold here.
					if(touch.fingerId==fingerid && GameObject.Find("Run").guiTexture.HitTest(touch.position)  && GameObject.Find("Run").activeInHierarchy)
					{
						ishold=false;
						if(GameObject.Find("Run").guiTexture.GetScreenRect().Contains(touch.position))
						{
							StringIs=" : Ended"+touch.fingerId;
							if (!(move.isattacking))
							{
								StartCoroutine(waitforwalk(1f));
							}
							else
							{
								StartCoroutine(waitforwalk(0f));
								
							}
						}
						
						
					}
					
					
				}
				
				
			}
	   
		}
	}
	/// <summary>
	/// Several of these can be waiting at once. Each one clears isrunning when its delay ends, so a
	/// stop from an earlier tap can land after a new Run press within that second.
	/// </summary>
	IEnumerator waitforwalk (float sec) {
		yield return new WaitForSeconds(sec);
		move.isrunning=false;
		
	}
	/// <summary>
	/// Star rule, with integer halving: coins equal to the target give Star3; at least target/2
	/// gives Star2; otherwise Star1. With target 10: 10 coins give Star3, 12 or 7 give Star2, 4
	/// give Star1.
	/// </summary>
	IEnumerator waitforlevelcomplete () {
		         // The controls are hidden and moved off the viewport before the flag is set, so
		         // input stops at once.
		         move.runbtn.gameObject.SetActive(false);
				move.controlbtn.transform.position=new Vector3(10,0,1);
				islevelcomplete=true;
				// A 2 s gap before the results appear. The tween delays then stagger them: the
				// fade at 0.75 s, "complete" at 1 s, the star at 1.25 s, "Continue" at 1.5 s.
				yield return new WaitForSeconds(2);
				  iTween.MoveTo(GameObject.Find("complete").gameObject, iTween.Hash("y", 0.7, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
				  iTween.MoveTo(GameObject.Find("Continue").gameObject, iTween.Hash("y", 0.25, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
				  iTween.FadeTo(GameObject.Find ("Screen").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5f, "delay", .75, "easetype", "easeOutQuint"));
					if(coinscollected==cointstarget)
		            {
			          iTween.MoveTo(GameObject.Find("Star3").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		            }
					else if(coinscollected>=cointstarget/2)
					{
			         iTween.MoveTo(GameObject.Find("Star2").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
					}
					else{
				     iTween.MoveTo(GameObject.Find("Star1").gameObject, iTween.Hash("y", 0.5, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
					}
	}
	private void clickcontrol(Vector2 pos)
    {
		// From Continue, level 10 leads to "Gamewin" and every other level to "levelcomplete".
		if (GameObject.Find("Continue").guiTexture.GetScreenRect().Contains(pos))
        {
			if(move.currentlevel!=10)
            Application.LoadLevel("levelcomplete");
			
		else
			Application.LoadLevel("Gamewin");
        }
	 // Pause is ignored once the level is complete.
	 if (GameObject.Find("Pausesymbol").guiTexture.GetScreenRect().Contains(pos) && !(islevelcomplete))
        {
		 iTween.MoveTo(GameObject.Find("Pausebg").gameObject, iTween.Hash("y", 0.2, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Mute").gameObject, iTween.Hash("y", 0.45, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Close").gameObject, iTween.Hash("y", 0.8, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.22, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Reset").gameObject, iTween.Hash("y", 0.335, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
		 iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", 0.575, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
            // The pause slide takes 1.5 s in all, so time is frozen only after the menu has
            // arrived. Started by name so that Close can stop it.
            StartCoroutine("waitforpause");
        }
		if(GameObject.Find("Close").guiTexture.GetScreenRect().Contains(pos))
		{
			// Time must be running again before closing, or the tweens back off screen would not
			// advance. A pause still on its way is called off.
			StopCoroutine("waitforpause");
			Time.timeScale=1;
			iTween.MoveTo(GameObject.Find("Pausebg").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Mute").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Close").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Reset").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Home").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
		}
		// Time.timeScale is global and persists across scene loads, so it is reset to 1 before
		// leaving, or the next scene would start frozen.
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			Time.timeScale=1;
			Application.LoadLevel("menu");
		}
		if(GameObject.Find("Reset").guiTexture.GetScreenRect().Contains(pos))
		{
			Time.timeScale=1;
			// Reloads the scene that is currently loaded, by its index.
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
    }
	/// <summary>
	/// WaitForSeconds counts scaled time; timeScale is 1 while it waits, so the 1.5 s matches the
	/// tweens.
	/// </summary>
	IEnumerator waitforpause () {
		yield return new WaitForSeconds (1.5f);
		Time.timeScale=0;
	}
	
}
