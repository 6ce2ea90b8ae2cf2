/*
 * Runs the end-of-level results screen. Start adds the collected coins and the level reward to the
 * saved cash total, fills in and sizes the result texts, picks a random title image, scales the
 * GUI group and slides the panels in with staggered tweens. It also schedules an ad one second
 * later. After that, each left click is hit-tested against the buttons, and Replay reloads the
 * current level's scene.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour 
{
	public Transform Guigroup;
	public static int nextlevel;
	public static bool fromlevecomplete;


	void ShowAd()
	{
		// show ad
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}
	
	// Use this for initialization
	void Start ()
	{

		// Invoke finds ShowAd by its string name, so renaming that method means changing this
		// string too.
		Invoke("ShowAd",1f);

		menucamera.fromLevelComplete = true;
		fromlevecomplete = false;
	
		nextlevel = move.currentlevel + 1;
		int  collectedcash;
		// Each coin is worth 100 cash, and the saved total gets both that and the level reward.
		// For example, 7 coins and a reward of 500 add 700 + 500 = 1200.
		collectedcash = leveltarget.coinscollected*100;
		PlayerPrefs.SetInt (gameEnum.Totalcash,PlayerPrefs.GetInt(gameEnum.Totalcash)+collectedcash + leveltarget.Levelrewardassingned);

		// This is integer division, so a 1280-pixel-wide screen gives a font size of 35.
		int fontset = Screen.width / 36;

		GameObject.Find ("Reward").guiText.text = leveltarget.Levelrewardassingned.ToString ();
		GameObject.Find ("Collectedcoins").guiText.text = leveltarget.coinscollected.ToString ();
		GameObject.Find ("Coinsamount").guiText.text = collectedcash.ToString ();
		GameObject.Find ("Totalamount").guiText.text = PlayerPrefs.GetInt (gameEnum.Totalcash).ToString ();

		GameObject.Find ("Reward").guiText.fontSize = fontset;
		GameObject.Find ("Coinsamount").guiText.fontSize = fontset;
		GameObject.Find ("Totalamount").guiText.fontSize = fontset;
		GameObject.Find ("Collectedcoins").guiText.fontSize = fontset;
		
		// The integer Random.Range excludes its max, so title is 1 to 4, loading title1 to title4
		// from lvlcomtitles in Resources.
		int title=Random.Range(1,5);
		GameObject.Find("Completetitle").guiTexture.texture=Resources.Load("lvlcomtitles/title"+title) as Texture2D;






		foreach(Transform gui in Guigroup )
		{
			// buttoncalculations leaves its results in Guitexscale.ydashval and zval, which the
			// next line reads, so the call must come first. Here the inset is anchored at 0,0
			// rather than centred.
			Guitexscale.buttoncalculations(gui.guiTexture.pixelInset.width,gui.guiTexture.pixelInset.height,1280f,720f);
			gui.guiTexture.pixelInset=new Rect(0,0,Screen.width/ Guitexscale.ydashval,Screen.width/ Guitexscale.zval);
		}

		iTween.MoveTo(GameObject.Find("Bg").gameObject, iTween.Hash("y",0.18, "time", 1, "delay",0.5, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y",0, "time", 1, "delay",1, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Replay").gameObject, iTween.Hash("y",0, "time", 1, "delay",1.5, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y",0, "time", 1, "delay",1.5, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Totalscore").gameObject, iTween.Hash("y",0.35f, "time", 1, "delay",1.5, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Completetext").gameObject, iTween.Hash("y",0.4f, "time", 1, "delay",1, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Results").gameObject, iTween.Hash("y",0.75f, "time", 1, "delay",1, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Coinscollected").gameObject, iTween.Hash("y",0.55f, "time", 1, "delay",1, "easetype", "easeOutQuint" ));

		iTween.MoveTo(GameObject.Find("Totalamount").gameObject, iTween.Hash("y",0.2878572,  "time", 1, "delay",1, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Collectedcoins").gameObject, iTween.Hash("y",0.615,  "time", 1, "delay",1, "easetype", "easeOutQuint" ));
		iTween.MoveTo(GameObject.Find("Coinsamount").gameObject, iTween.Hash("y",0.615,  "time", 1, "delay",1, "easetype", "easeOutQuint" ));




	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol (Input.mousePosition);
		}
	
	}

	void clickcontrol(Vector2 pos)
	{
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
		{
		}
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
		{
			// Reloads the scene named after the current level number, so level 3 loads LEVEL3.
			Application.LoadLevel("LEVEL"+move.currentlevel);
		}

	}

}
