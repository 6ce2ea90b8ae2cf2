/*
 * Covers each scene with a full-screen background texture and fades it with iTween: it starts
 * opaque-to-clear on Start, and FadeOut turns it back to opaque, reached through the static
 * instance.
 */
using UnityEngine;

//This script is used to fade background for every scene in the game
public class BgFade : MonoBehaviour
{
	/// <summary>
	/// Set only in Start, so it is null until a BgFade has started.
	/// </summary>
	public static BgFade instance;
	public GUITexture fadeBg;
	public float fadeInTime;
	public float fadeOutTime;

	// Use this for initialization
	void Start()
	{
		instance = this;
		fadeBg.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		FadeIn ();
	}

	public void FadeIn()
	{

		// Alpha 0 makes the overlay fully transparent, revealing the scene linearly over
		// fadeInTime seconds.
		iTween.FadeTo (fadeBg.gameObject, iTween.Hash ("alpha", 0,
		                                                "time", fadeInTime,
		                                                "delay", 0,
		                                                "easetype", "linear"));
	}

	public void FadeOut()
	{


		iTween.FadeTo (fadeBg.gameObject, iTween.Hash ("alpha", 1,
		                                                "time", fadeOutTime,
		                                                "delay", 0,
		                                                "easetype", "linear"));
	}
}
