/*
 * Drives the level-one tutorial: help panels slide in while game time gradually slows, and slide
 * out when their close buttons are tapped. Start scales every child GUITexture to the screen and
 * starts forwalkhelp. After 11 seconds forwalkhelp shows the walk panel and turns on the slowdown,
 * which Update applies frame by frame. Two static flags set from outside bring in the attack
 * panels and restart the slowdown through forcamslow.
 */
using UnityEngine;
using System.Collections;

public class Lvl1Gui : MonoBehaviour 
{

	public GameObject lvl1gui;

	GUITexture[] lvlguitextures;
	GUITexture[] allscreens;
	float timecount;
	/// <summary>
	/// When true, Update cuts timeScale by 0.01 per frame until it is no longer above 0.1; starting
	/// from 1 that takes about 90 frames.
	/// </summary>
	bool fortimecount;

	float xval;
	float xdashval;
	float ydashval;
	float zval;

	Camera cam;

	public GameObject walkhelpmainposs,walkhelpleftposs;
	public GameObject runhelprightposs,runhelpmainposs;
	public GameObject attc1mainposs,attc1downposs;
	public GameObject attc2mainposs,attc2downposs;

	public static bool distanceactive;
	public static bool reddistanceactive;
	// Use this for initialization
	void Start ()
	{
		cam = GameObject.Find("Main Camera").camera;
	
		timecount=1f;
		lvlguitextures=lvl1gui.transform.GetComponentsInChildren<GUITexture>();
		allscreens=transform.GetComponentsInChildren<GUITexture>();

		resolutionIndependent();

		StartCoroutine("forwalkhelp");

		// Time.timeScale persists across scene loads, so this clears any slowdown left over from
		// before.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fortimecount && Time.timeScale>0.1f)
		{
			timecount=Time.timeScale-0.01f;
			Time.timeScale=timecount;
		}

		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}


		// Each flag is cleared right after use, so setting it once shows its panel once and starts
		// one forcamslow.
		if(distanceactive)
		{
			iTween.MoveTo(GameObject.Find("attacbuttonhelp"), iTween.Hash("y",attc1mainposs.transform.position.y, "time", 0.8f, "dealy",0.01, "easetype", "easeOutQuad" ));
			distanceactive=false;
			StartCoroutine("forcamslow");
		}
		if(reddistanceactive)
		{
			iTween.MoveTo(GameObject.Find("attac2help"), iTween.Hash("y",attc2mainposs.transform.position.y, "time", 0.8f, "dealy",0.01, "easetype", "easeOutQuad" ));
			reddistanceactive=false;
			StartCoroutine("forcamslow");
		}

	}

	void clickcontrol(Vector2  position)
	{

		if(GameObject.Find("walkhelpclose").guiTexture.GetScreenRect().Contains(position))
		{
			// Closing a help panel puts time back to full speed and stops the ramp. The next
			// ramp eases down from the time scale it finds.
			Time.timeScale = 1;
			StartCoroutine("forcamslow");
			fortimecount=false;
			iTween.MoveTo(GameObject.Find("walkhelp"), iTween.Hash("x",walkhelpleftposs.transform.position.x, "time", 0.6f, "dealy",0.01, "easetype", "easeInQuad" ));
			iTween.MoveTo(GameObject.Find("runhelp"), iTween.Hash("x",runhelpmainposs.transform.position.x, "time", 0.8f, "delay",0.8, "easetype", "easeOutQuad" ));

		}

		// Closing the run panel fades in the follow-star target, and forgamestart fades it out
		// again 4 seconds later.
		if(GameObject.Find("runhelpclose").guiTexture.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1;
			StopCoroutine("forcamslow");
			fortimecount=false;
			iTween.MoveTo(GameObject.Find("runhelp"), iTween.Hash("x",runhelprightposs.transform.position.x, "time", 0.6f, "dealy",0.01, "easetype", "easeInQuad" ));
			iTween.FadeTo(GameObject.Find("fallowstarstarget"),iTween.Hash("alpha",1,"time", 0.8f, "delay",0.8, "easetype", "easeOutQuad")); 
			StartCoroutine("forgamestart");
		}

		if(GameObject.Find("attc1close").guiTexture.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1;
			StopCoroutine("forcamslow");
			fortimecount=false;
			iTween.MoveTo(GameObject.Find("attacbuttonhelp"), iTween.Hash("y",attc1downposs.transform.position.y, "time", 0.6f, "dealy",0.01, "easetype", "easeInQuad" ));
		}
		if(GameObject.Find("attc2close").guiTexture.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1;
			StopCoroutine("forcamslow");
			fortimecount=false;
			iTween.MoveTo(GameObject.Find("attac2help"), iTween.Hash("y",attc2downposs.transform.position.y, "time", 0.6f, "dealy",0.01, "easetype", "easeInQuad" ));
		}



	}

	IEnumerator forcamslow()
	{
		// WaitForSeconds runs on scaled time, so this one-second wait stretches when timeScale is
		// already low.
		yield return new WaitForSeconds(1f);
		fortimecount=true;
		StopCoroutine("forcamslow");
	}

	IEnumerator forgamestart()
	{
		yield return new WaitForSeconds(4f);

		iTween.FadeTo(GameObject.Find("fallowstarstarget"),iTween.Hash("alpha",0,"time", 0.8f, "dealy",0.01, "easetype", "easeInQuad")); 
	
		StopCoroutine("forgamestart");
	}

	IEnumerator forwalkhelp()
	{
		yield return new WaitForSeconds(11f);
		fortimecount=true;
		iTween.MoveTo(GameObject.Find("walkhelp"), iTween.Hash("x",walkhelpmainposs.transform.position.x, "time", 0.8f, "dealy",0.01, "easetype", "easeOutQuad" ));

		StopCoroutine("forwalkhelp");
	}



	void resolutionIndependent()
	{
		foreach(GUITexture texture in allscreens)
		{
			// Textures tagged bg stretch to fill the screen. Every other texture is sized against
			// a 1280 reference width and centred by offsetting its inset by half its size.
			if(texture.gameObject.tag!="bg")
			{
				buttoncalculations(texture.pixelInset.width,texture.pixelInset.height,1280f,480f);
				// For a 256x128 inset, ydashval is 1280/256 = 5 and zval is 1280/128 = 10. On a
				// 1920-wide screen it becomes 384x192; both sides scale with screen width, so the
				// aspect ratio is kept.
				texture.pixelInset=new Rect(0-(Screen.width/ydashval)/2,0-(Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			else
			{
				texture.pixelInset=new Rect(0-Screen.width/2,0-Screen.height/2,Screen.width,Screen.height);
			}

		}
	}

	void xfun(float buttonwidth,float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=(buttonwidth*minscreen)/pageres;
	}
	
	void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	
	void zfun()
	{
		zval=xval*ydashval;
	}

	/// <summary>
	/// The order matters: ydashfun reads xdashval, and zfun reads xval and ydashval. minscreen
	/// cancels out, leaving ydashval = pageres/width and zval = pageres/height.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();

	}

}
