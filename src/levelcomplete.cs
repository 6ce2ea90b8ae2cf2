/*
 * Runs the level-complete screen. Start schedules ads, banks the coin and reward cash into
 * PlayerPrefs, unlocks the next level, fills and sizes the GUI texts, rescales the buttons, then
 * slides every element in with staggered iTween moves. Update passes each left-button press to
 * clickcontrol, which hit-tests the named GUITextures to leave for the menu or replay.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {

	public Transform Guigroup;
	public static int nextlevel;

	/// <summary>
	/// Reset to false in Start and set to true only when Next is pressed, just before the menu
	/// loads.
	/// </summary>
	public static bool fromlevecomplete;

	private void showAd()
	{
		// The interstitial is shown only once TestTimer has reached 60 seconds, and the timer is
		// reset after it; ShowGplus runs on every call.
		if(TestTimer.seconds>=60)
		{
		DaldaLorAdsManager.Instance.ShowAppodeal ();
		TestTimer.instance.ResetTimer();
		}
		
		DaldaLorAdsManager.Instance.ShowGplus();
		
	}
	// Use this for initialization
	void Start()
	{
		// Delayed by one second, so the ads appear after the screen has started building.
		Invoke("showAd", 1f);

		menucamera.fromLevelComplete = true;
		if (move.currentlevel == 3) {
		}
		if (move.currentlevel == 5) {
		}

		fromlevecomplete = false;
		// Stored statically, so it is still readable after Next loads the menu scene.
		nextlevel = move.currentlevel + 1;
		
		// Each coin is worth 100, so 3 coins give 300, and with a level reward of 500 the saved
		// total rises by 800.
		int coinscash = leveltarget.coinscollected * 100;


		PlayerPrefs.SetInt(gameEnum.Totalcash, PlayerPrefs.GetInt(gameEnum.Totalcash)+coinscash+leveltarget.Levelrewardassingned);
		// Unlocks only when the level just finished is the highest unlocked one. With 4 unlocked,
		// finishing level 4 saves 5, while replaying level 2 leaves it at 4.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == move.currentlevel)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,move.currentlevel+1);
			
			print ("unlocked level in level complete is "+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}
		// Integer division: a 1280-pixel-wide screen gives size 35.
		int fontsizechng = Screen.width/36;
		GameObject.Find("Reward").guiText.text = leveltarget.Levelrewardassingned.ToString();
		GameObject.Find("Coinsamount").guiText.text = coinscash.ToString();
		GameObject.Find("Totalamount").guiText.text = PlayerPrefs.GetInt(gameEnum.Totalcash).ToString();
		GameObject.Find("Collectedcoins").guiText.text = leveltarget.coinscollected.ToString();
		GameObject.Find("Animalskilled").guiText.text = leveltarget.Animalstobekilled.ToString();

		GameObject.Find("Reward").guiText.fontSize = fontsizechng;
		GameObject.Find("Coinsamount").guiText.fontSize = fontsizechng;
		GameObject.Find("Totalamount").guiText.fontSize = fontsizechng;
		GameObject.Find("Collectedcoins").guiText.fontSize = fontsizechng;
		GameObject.Find("Animalskilled").guiText.fontSize = fontsizechng;

		// The int overload of Random.Range excludes its maximum, so one of title1 to title4 is
		// loaded.
		GameObject.Find("Completetitle").guiTexture.texture = Resources.Load("lvlcomtitles/title"+Random.Range(1,5)) as Texture2D;
		foreach(Transform child in Guigroup)
		{
			// The inset is rebuilt from Guitexscale.ydashval and zval, which are read right after
			// this call for the same child. Both the width and the height are divided out of
			// Screen.width.
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
			
		}

		//========the below is a tickbox slider moving code=====//

		iTween.MoveTo(GameObject.Find("Bg").gameObject, iTween.Hash("y",0.18,"time",1,"delay",0.5,"easetype","easeOutQuint"));
		// Delays run from 0.5 s for Bg up to 1.5 s, so the layout builds up in stages. The y
		// targets are transform positions, which for GUITextures are fractions of the screen.
		iTween.MoveTo(GameObject.Find("Fbshare").gameObject, iTween.Hash("y",0.2417284,"time",1.5f,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y",0,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Next").gameObject, iTween.Hash("y",0,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Replay").gameObject, iTween.Hash("y",0,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y",0,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Achievements").gameObject, iTween.Hash("y",0.9f,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject, iTween.Hash("y",0.9,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Totalscore").gameObject, iTween.Hash("y",0.35f,"time",1,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Animals").gameObject, iTween.Hash("y",0.4,"time",1,"delay",1.25,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Completetext").gameObject, iTween.Hash("y",0.7f,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Results").gameObject, iTween.Hash("y",0.75f,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Coinscollected").gameObject, iTween.Hash("y",0.55,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Completetitle").gameObject, iTween.Hash("y",0.4,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Reward").gameObject, iTween.Hash("y",0.48,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Totalamount").gameObject, iTween.Hash("y",0.2878572,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Coinsamount").gameObject, iTween.Hash("y",0.615,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Collectedcoins").gameObject, iTween.Hash("y",0.615,"time",1,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("Animalskilled").gameObject, iTween.Hash("y",0.48,"time",1,"delay",1,"easetype","easeOutQuint"));

		//========the above is the sliding code=====//



	}
	
	// Update is called once per frame
	void Update () 
	{
		// One call per press, on the frame the button goes down.
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}

	void clickcontrol(Vector2 pos)
	{
		// Each check is a separate if, so every element under the point is tested. Next and Replay
		// both load a new scene.
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
			{
			fromlevecomplete = true;
			Application.LoadLevel("menu");
				
			}
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
			{
			// Replay reloads the current scene by name, e.g. level 3 loads "LEVEL3".
			Application.LoadLevel("LEVEL"+move.currentlevel);
			}
		if(GameObject.Find("Achievements").guiTexture.GetScreenRect().Contains(pos))
			{

		}
		if(GameObject.Find("Leaderboard").guiTexture.GetScreenRect().Contains(pos))
			{

		}
		if(GameObject.Find("Coins").guiTexture.GetScreenRect().Contains(pos))
			{
			
		}

		if(GameObject.Find("Fbshare").guiTexture.GetScreenRect().Contains(pos))
		{
		}
	
	}

	
}
