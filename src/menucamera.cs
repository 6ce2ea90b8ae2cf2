/*
 * Runs a main menu built from GUITexture buttons and a camera that glides between marker objects
 * as the player moves between the title menu, the settings panel, the help overlays and a paged
 * level picker. Start sizes every button for the screen and dims locked levels based on the saved
 * unlock count. It then either plays the long opening fly-in or, when
 * Levelcomplete.fromlevecomplete is set, jumps straight to the level picker. Update passes each
 * new left click to clickcontrol, which hit-tests it against named buttons and calls paired
 * show/hide helpers (MenuUp/MenuDown, SettingsUp/SettingsDown, lvlsup/lvldown, Helpopens/Helpdown)
 * that only start iTween moves and fades. The flags helpopen, ishelp and lvlsactive, plus the
 * static levelnumber, carry which panel is open and which level is chosen from one click to the
 * next.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Attached to the menu camera itself: tweens aimed at this.gameObject move and turn the camera,
/// while the rest target GUITexture objects found by name, so the scene must hold active objects
/// with exactly those names.
/// </summary>
public class menucamera : MonoBehaviour {

	/// <summary>
	/// Title graphics that TitleAnimation slides in from the right and TitleBackAnimation slides
	/// back out; both must be assigned in the inspector.
	/// </summary>
	public GUITexture titleMain;
	public GUITexture titleFree;

	/// <summary>
	/// Parents whose children are all resized in Start; each child must carry a GUITexture, because
	/// the loop reads and rewrites its pixelInset.
	/// </summary>
	public Transform Guigroup;
	public Transform Settingsgroup;
	public Transform Levelsgroup;
	public Transform TotallevelsGroup;

	/// <summary>
	/// Empty marker objects found by name in Start; the camera tweens to their world positions, so
	/// moving a marker in the scene changes where the camera goes.
	/// </summary>
	GameObject cammainposs;
	GameObject camstrtposs;
	GameObject setcammainposs;
	GameObject lvlcammainposs;
	
	/// <summary>
	/// Euler angles in degrees used as RotateTo targets: cammainrota for the main menu and
	/// lvlcamstartrota for the level picker. An angle such as 361.14 is the same turn as 1.14.
	/// </summary>
	private Vector3  cammainrota  = new Vector3(353.3319f, 281.8943f, 359.9974f);
	private Vector3  camstartrota = new Vector3(344.0008f, 226.0043f, 0.08355702f);
	private Vector3  lvlcamstartrota = new Vector3(353.4302f, 271.9774f, 361.1433f);

	/// <summary>
	/// Set in the inspector; wait() lowers it to 0.1 eight seconds after it is started.
	/// </summary>
	public float speed = 0.25f;
	
	/// <summary>
	/// Becomes true once any level button has been accepted, and lvlPlay only starts a level while
	/// it is set; nothing in this class sets it back to false.
	/// </summary>
	bool lvlsactive = false;
	bool setting = false;
	bool inlevels = false;
	
	/// <summary>
	/// Static, so the chosen level (1 to 10, or 0 for none) keeps its value across scene loads;
	/// lvlPlay refuses to load while it is 0.
	/// </summary>
	public static int levelnumber = 0;

	/// <summary>
	/// Public static so it is visible outside this object; this class only ever sets it to true,
	/// from the Coins button.
	/// </summary>
	public static bool storeactive = false;

	/// <summary>
	/// Current page of the level strip; Next and Previous keep it between 1 and 4, and lvlsmove
	/// turns it into an x offset.
	/// </summary>
	int lvlcount;
	/// <summary>
	/// True while the help page inside settings is open; it decides whether Close goes back to
	/// settings or all the way to the main menu.
	/// </summary>
	private bool helpopen = false;

	/// <summary>
	/// Static count of how many times Start has run, so it keeps rising each time the menu scene
	/// loads during one run of the app.
	/// </summary>
	public static int showedtimes = 0;

	/// <summary>
	/// True while the level help overlay is shown; while it is set, clickcontrol ignores the level
	/// picker buttons.
	/// </summary>
	bool ishelp = false;
	
	/// <summary>
	/// When false, Start schedules the title slide-in. This flag is separate from
	/// Levelcomplete.fromlevecomplete, which is the one that picks the intro.
	/// </summary>
	public static bool fromLevelComplete = false;

	Vector2 pos1;
	Vector2 pos2;
	bool ishold;

	public static int funnumber;

	/// <summary>
	/// Set to true by showbutton eight seconds after that coroutine starts.
	/// </summary>
	bool shownow;
	
	// Use this for initialization
	void Start () {

		// Restores normal time in case an earlier scene left it changed; WaitForSeconds in wait
		// and showbutton counts scaled time and would never finish at a scale of 0.
		Time.timeScale = 1;
		showedtimes++;
		// The level strip always starts on its first page.
		lvlcount = 1;

		// GameObject.Find returns null for missing or inactive objects, and later tweens read
		// .transform from these markers, so they must be active when the scene starts.
		cammainposs = GameObject.Find("cammainposs");
		camstrtposs = GameObject.Find("camstartposs");
		setcammainposs = GameObject.Find ("setcammainposs");
		lvlcammainposs = GameObject.Find ("lvlcammainposs");

	

		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first launch records
		// one unlocked level; this must run before the fade loop reads the same key.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 0)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		}

		// Shows each of Level1 to Level10 at full alpha if unlocked and at 0.3 if not. For
		// example, with 3 levels unlocked, Level1 to Level3 fade to 1 and Level4 to Level10 fade
		// to 0.3. The same count gates the level clicks in clickcontrol.
		for(int i = 1 ; i <= 10 ; i++)
		{
			if(i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha", 1f, "time", 1f,  "dealy", 0.01f, "easetype", "easeOutExpo"));
			else
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha", 0.3f, "time", 1f,  "dealy", 0.01f, "easetype", "easeOutExpo"));
		}
		print ("unlocked levl is level selection is "+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));


		// Sizes each button for the current screen. buttoncalculations is given the texture's own
		// inset size and the 1280x720 reference. The inset then becomes Screen.width divided by
		// Guitexscale.ydashval wide and Screen.width divided by Guitexscale.zval high, with its
		// origin reset to 0,0 so placement comes only from the transform. On a 1920-wide screen, a
		// ydashval of 10 would give a width of 192 pixels.
		foreach(Transform t3 in Guigroup)
		{
			Guitexscale.buttoncalculations(t3.guiTexture.pixelInset.width, t3.guiTexture.pixelInset.height, 1280, 720);
			t3.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}
		
		
		// The same sizing is repeated for the settings, level picker and level strip groups, so
		// any child added to one of the four groups is resized automatically.
		foreach(Transform t3 in Settingsgroup)
		{
			Guitexscale.buttoncalculations(t3.guiTexture.pixelInset.width, t3.guiTexture.pixelInset.height, 1280, 720);
			t3.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}

		foreach(Transform t3 in Levelsgroup)
		{
			Guitexscale.buttoncalculations(t3.guiTexture.pixelInset.width, t3.guiTexture.pixelInset.height, 1280, 720);
			t3.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}
		
		foreach(Transform t3 in TotallevelsGroup)
		{
			Guitexscale.buttoncalculations(t3.guiTexture.pixelInset.width, t3.guiTexture.pixelInset.height, 1280, 720);
			t3.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}

		
		// Normal entry: after a 0.5 s delay the camera flies from its starting spot to cammainposs
		// and cammainrota over 6 s, finishing at 6.5 s. The menu pieces slide in with delays of 5
		// to 7 s, so they land as the camera settles, while the Screen object fades to transparent
		// at once.
		if(!Levelcomplete.fromlevecomplete)
		{
			iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y", 0, "time",0.9f, "delay",5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Play").gameObject, iTween.Hash("y", 0, "time",0.8f, "delay",5.5f, "easetype", "easeOutExpo"));
	
			iTween.MoveTo(GameObject.Find("Settings").gameObject, iTween.Hash("y", 0.02f, "time", 0.8f, "delay", 6, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.02f, "time", 0.8f, "delay", 6, "easetype", "easeOutExpo"));
		
			iTween.MoveTo(GameObject.Find("Achievements").gameObject, iTween.Hash("y", 0.9f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Leaderboard").gameObject, iTween.Hash("y", 0.9, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
			
			iTween.MoveTo(GameObject.Find("Coins").gameObject, iTween.Hash("y", 0.9f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Coinsymbol").gameObject, iTween.Hash("y", 0.9f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Coinspatch").gameObject, iTween.Hash("y", 0.89f, "time", 0.8f, "delay", 6.5f, "easetype", "easeOutExpo"));
			iTween.MoveTo(this.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
			iTween.RotateTo(this.gameObject, iTween.Hash("x", cammainrota.x, "y", cammainrota.y, "z", cammainrota.z, "time", 6, "delay", 0.5, "easetype", "easeInOutQuad"));
		
			iTween.MoveTo(GameObject.Find("Totalcash").gameObject, iTween.Hash("y", 0.97, "time",1,"delay",7, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f,  "delay", 0.01, "easetype", "easeOutQuint"));
		}

		// Returning from a finished level skips the intro and opens the level picker directly
		// through lvlsup.
		if(Levelcomplete.fromlevecomplete)
		{
			lvlsup();
			iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f,  "delay", 0.01, "easetype", "easeOutQuint"));
		}

		int  fontsize;
		// Integer division scales the coin total's font with screen width: 1280 gives 40, 1920
		// gives 60, and 1000 gives 31 after truncation.
		fontsize = Screen.width/32;
		GameObject.Find("Totalcash").guiText.text = PlayerPrefs.GetInt(gameEnum.Totalcash).ToString();
		GameObject.Find("Totalcash").guiText.fontSize = fontsize;

		// The title slides in at 6 s, in step with the intro camera flight.
		if(!fromLevelComplete)
		{
			Invoke("TitleAnimation", 6f);
			fromLevelComplete = false;
		}
	}
	
	/// <summary>
	/// Slides both title textures to their resting x in viewport units, with the second starting
	/// 0.15 s later; it is called through Invoke from Start, Update, SettingsDown, Helpdown and the
	/// level Back button.
	/// </summary>
	void TitleAnimation()
	{
		iTween.MoveTo(titleMain.gameObject, iTween.Hash("x", 0.56f, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
		iTween.MoveTo(titleFree.gameObject, iTween.Hash("x", 0.69f, "time", 1f, "delay", 0.15f, "easetype", "easeOutExpo"));
	}
	
	/// <summary>
	/// Pushes each title exactly one screen width right of its resting x (0.56 to 1.56, 0.69 to
	/// 1.69), so TitleAnimation brings them back to the same spots.
	/// </summary>
	void TitleBackAnimation()
	{
		iTween.MoveTo(titleMain.gameObject, iTween.Hash("x", 1.56f, "time", 0.8f, "delay", 0, "easetype", "easeOutExpo"));
		iTween.MoveTo(titleFree.gameObject, iTween.Hash("x", 1.69f, "time", 0.8f, "delay", 0, "easetype", "easeOutExpo"));
	}

	/// <summary>
	/// Eight seconds after it starts, drops speed to 0.1.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(8f);
		speed = 0.1f;
	}
	// Update is called once per frame
	void Update () {


		// Started on every frame; each start runs its own 8 s timer and, when it ends, sets the
		// same value again.
		StartCoroutine(wait());
		StartCoroutine(showbutton());

		// StorePage.fromstore marks a return from the store: the menu and title come back, and the
		// flag is cleared so this runs once per return.
		if(StorePage.fromstore)
		{
			MenuUp();
			Invoke("TitleAnimation", 0.4f);
			StorePage.fromstore = false;
		}
		
		// GetMouseButtonDown is true only on the frame the button goes down, so a held press is
		// handled once.
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}	
	}


	/// <summary>
	/// Hit-tests one click, in screen pixels, against every named button. The tests are separate
	/// ifs rather than else-ifs, so every button is checked on each click and buttons with
	/// overlapping rectangles would all respond to the same click.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		// Play hides the title and main menu and opens the level picker, after putting
		// TotallevelsGroup back at the origin.
		if ((GameObject.Find ("Play").guiTexture.GetScreenRect ().Contains (pos))) {

			TitleBackAnimation();
			
			(TotallevelsGroup).transform.position = Vector3.zero;
			MenuDown ();
			lvlsup();
			
		}
		// Settings replaces the main menu with the settings panel.
		if ((GameObject.Find ("Settings").guiTexture.GetScreenRect ().Contains (pos))) {

			MenuDown ();
			SettingsUp ();
			
			TitleBackAnimation();
		}
		// Close shuts one layer: from the help page it returns to settings, otherwise it leaves
		// settings for the main menu.
		if ((GameObject.Find ("Close").guiTexture.GetScreenRect ().Contains (pos))) {
			if (!helpopen) {
				MenuUp ();
				SettingsDown ();

			} else {
				SettingsUp ();
				Helpdown ();
			}
		}
		
		if ((GameObject.Find ("Achievements").guiTexture.GetScreenRect ().Contains (pos))) {
			
		}
		if ((GameObject.Find ("Leaderboard").guiTexture.GetScreenRect ().Contains (pos))) {
			
		}
		// Coins hides the menu and raises storeactive; the way back is handled in Update through
		// StorePage.fromstore.
		if ((GameObject.Find ("Coins").guiTexture.GetScreenRect ().Contains (pos))) {
			TitleBackAnimation();
			MenuDown ();

			storeactive = true;
		}

		// While the level help overlay is open, the Back, Play, level and paging buttons are all
		// ignored, so the overlay has to be closed with Closelvl first.
		if(!ishelp)
		{
		// Back returns to the main menu, and the title slides in 0.4 s later, after the picker has
		// started moving away.
		if ((GameObject.Find ("lvlBack").guiTexture.GetScreenRect ().Contains (pos))) {

			Invoke("TitleAnimation", 0.4f);
				MenuUp ();
				lvldown ();

			}
		// Starts a level only when one has been chosen (lvlsactive is set and levelnumber is
		// nonzero) and loading1.levelname1 is not empty. It then sets levelname1 and loads the
		// Loading1 scene; levelnumber is static, so it keeps its value after the load.
		if ((GameObject.Find ("lvlPlay").guiTexture.GetScreenRect ().Contains (pos) && lvlsactive) && loading1.levelname1!=string.Empty && levelnumber!=0) {
			
			loading1.levelname1 = "upgradelion";
			Application.LoadLevel ("Loading1");

			}
		else{
			}
		// Level1 is always selectable. Choosing a level fades in the Play button, shows lvl1target
		// with that level's objective texture from Resources, and records levelnumber.
		// Resources.Load returns null for a missing path, which leaves lvl1target with no texture.
		if ((GameObject.Find ("Level1").guiTexture.GetScreenRect ().Contains (pos))) {

			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV1") as Texture2D;
			levelnumber=1;
		}
		// Levels 2 to 10 repeat the Level1 steps, but only once the saved unlock count reaches
		// their number; with 4 levels unlocked, clicks on Level5 and above do nothing.
		if ((GameObject.Find ("Level2").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2) {
		
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV2") as Texture2D;
			levelnumber=2;
			}
		if ((GameObject.Find ("Level3").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV3") as Texture2D;
			levelnumber=3;
			}
		if ((GameObject.Find ("Level4").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV4") as Texture2D;
			levelnumber=4;
			}
		if ((GameObject.Find ("Level5").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV5") as Texture2D;
			levelnumber=5;
			}
		if ((GameObject.Find ("Level6").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV6") as Texture2D;
				levelnumber=6;
			}
		if ((GameObject.Find ("Level7").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV7") as Texture2D;
			levelnumber=7;
			}
		if ((GameObject.Find ("Level8").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV8") as Texture2D;
			levelnumber=8;
			}
		if ((GameObject.Find ("Level9").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV9") as Texture2D;
			levelnumber=9;
			}
		if ((GameObject.Find ("Level10").guiTexture.GetScreenRect ().Contains (pos)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10) {
			lvlsactive = true;
			iTween.FadeTo (GameObject.Find ("lvlPlay").gameObject, iTween.Hash ("alpha", 1, "time", 1f, "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",1f, "time", 0.8f, "delay", 0.01, "easetype", "easeOutQuint"));
			GameObject.Find("lvl1target").GetComponent<GUITexture>().texture = Resources.Load ("MISSSIONOBJECTIVES/LV10") as Texture2D;
			levelnumber=10;
			}
		// Next and Previous clamp the page to 1..4 and always call lvlsmove, so a press at either
		// end replays the tween to the same x.
		if ((GameObject.Find ("Next").guiTexture.GetScreenRect ().Contains (pos))) {
			if(lvlcount < 4)
			{
				lvlcount++;
			}
			
			lvlsmove();
			}
		if ((GameObject.Find ("Previous").guiTexture.GetScreenRect ().Contains (pos))) {
			if(lvlcount > 1)
			{
				lvlcount--;
			}
			lvlsmove();
			}
		
		}
		// Help1 opens the help page inside settings; helpopen makes the next Close return to
		// settings.
		if ((GameObject.Find ("Help1").guiTexture.GetScreenRect ().Contains (pos))) {
			Helpopens ();
			helpopen = true;
			}
		
		// Help1lvl shows the level help overlay and dims the view by fading Screen to 0.5; ishelp
		// then blocks the picker buttons above.
		if ((GameObject.Find ("Help1lvl").guiTexture.GetScreenRect ().Contains (pos))) {
			ishelp=true;
			iTween.MoveTo(GameObject.Find("Closelvl").gameObject, iTween.Hash("y", 0.74, "time", 1,  "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Helpbglvl").gameObject, iTween.Hash("y", 0.3, "time", 1,  "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("SetBglvl").gameObject, iTween.Hash("y", 0.25, "time", 1,  "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0.5, "time", 0.5f,  "delay", 0.01, "easetype", "easeOutQuint"));

			}
		
		// Closelvl moves the overlay pieces back to y -1.5 and removes the dimming; clearing
		// ishelp lets the picker respond again on the next click.
		if ((GameObject.Find ("Closelvl").guiTexture.GetScreenRect ().Contains (pos))) {
			ishelp=false;
			iTween.MoveTo(GameObject.Find("Helpbglvl").gameObject, iTween.Hash("y", -1.5, "time", 0.5,  "delay", 0.01, "easetype", "easeInQuad"));
			iTween.MoveTo(GameObject.Find ("SetBglvl").gameObject, iTween.Hash("y", -1.5, "time", 0.5,  "delay", 0.01, "easetype", "easeInQuad"));
			iTween.MoveTo(GameObject.Find("Closelvl").gameObject, iTween.Hash("y", -1.5, "time", 1,  "delay", 0.05, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Screen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f,  "delay", 0.01, "easetype", "easeOutQuint"));			
			}

	}

	/// <summary>
	/// Turns the page number into the x position of the Levels object: page 1 is 0, page 2 is
	/// -0.8473, page 3 is -1.7143 and page 4 is -2.6385. Any other lvlcount moves nothing.
	/// </summary>
	void lvlsmove()
	{
		if(lvlcount == 1)
		{
			iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("x", 0,"time",1, "delay",0.01, "easetype", "easeOutExpo"));
		}
		if(lvlcount == 2)
		{
			iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("x", -0.8473,"time",1, "delay",0.01, "easetype", "easeOutExpo"));
		}
		if(lvlcount == 3)
		{
			iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("x", -1.7143,"time",1, "delay",0.01, "easetype", "easeOutExpo"));
		}
		if(lvlcount == 4)
		{
			iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("x", -2.6385,"time",1, "delay",0.01, "easetype", "easeOutExpo"));
		}
	}

	/// <summary>
	/// Eight seconds after it starts, sets shownow.
	/// </summary>
	IEnumerator showbutton()
	{
		yield return new WaitForSeconds(8f);
		shownow = true;
	}


	/// <summary>
	/// Shows the level picker: the picker pieces slide in with delays of 1 to 1.5 s, while the
	/// camera turns to lvlcamstartrota over 1 s and moves to lvlcammainposs over 1.8 s. Before that
	/// it calls HideGplus on the ads manager instance.
	/// </summary>
	void lvlsup()
	{
		Debug.Log("Level");
		// TestTimer is reset only once its seconds reach 60; a smaller count is left as it is.
		if (TestTimer.seconds >= 60) 
		{
			TestTimer.instance.ResetTimer();
		}
		DaldaLorAdsManager.Instance.HideGplus ();
			iTween.MoveTo(GameObject.Find("lvl1target").gameObject, iTween.Hash("y",0.004874766f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("lvlFooter").gameObject, iTween.Hash("y",0, "time",1,"delay",1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("lvlPlay").gameObject, iTween.Hash("y",-0.01968955, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("lvlBack").gameObject, iTween.Hash("y", 0.8990778, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			// Odd levels land at y 0.35 and even levels at 0.5, a quarter second earlier, which
			// gives two staggered rows.
			iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y",0.35f, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y",0.5f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level3").gameObject, iTween.Hash("y",0.35f, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level4").gameObject, iTween.Hash("y",0.5f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level5").gameObject, iTween.Hash("y",0.35f, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level6").gameObject, iTween.Hash("y",0.5f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level7").gameObject, iTween.Hash("y",0.35f, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level8").gameObject, iTween.Hash("y",0.5f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level9").gameObject, iTween.Hash("y",0.35f, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Level10").gameObject, iTween.Hash("y",0.5f, "time",1,"delay",1.25, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Next").gameObject, iTween.Hash("y",0.3197237, "time",1,"delay",1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Previous").gameObject, iTween.Hash("y",0.3197237, "time",1,"delay",1, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("lvlBg").gameObject, iTween.Hash("alpha", 1f, "time", 3f,  "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.MoveTo(GameObject.Find("Help1lvl").gameObject, iTween.Hash("y", 0.88, "time", 1,  "delay", 1, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("setblkscreen").gameObject, iTween.Hash("alpha", 0.3f, "time", 1.3f,  "delay", 0.5, "easetype", "easeOutQuint"));
			iTween.RotateTo(this.gameObject, iTween.Hash("x", lvlcamstartrota.x, "y", lvlcamstartrota.y, "z", lvlcamstartrota.z, "time", 1, "delay", 0.5, "easetype", "easeInOutQuad"));
			iTween.MoveTo(this.gameObject, iTween.Hash("x", lvlcammainposs.transform.position.x, "y", lvlcammainposs.transform.position.y, "z", lvlcammainposs.transform.position.z, "time", 1.8, "delay", 0.01, "easetype", "easeInOutQuad"));
			inlevels = true;
		}

	/// <summary>
	/// Undoes lvlsup: every picker piece slides off screen, the backgrounds, Play button and
	/// objective fade to 0, and the camera returns to cammainposs and cammainrota over 1.8 s.
	/// Level1 and Level2 leave in 0.5 s, faster than the rest.
	/// </summary>
	void lvldown()
	{
		iTween.MoveTo(GameObject.Find("lvlFooter").gameObject, iTween.Hash("y",-0.2660447f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("lvlPlay").gameObject, iTween.Hash("y",-0.5485449f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("lvlBack").gameObject, iTween.Hash("y", 1.300201,"time", 1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y",-0.5433441, "time",0.5,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y",-0.5433441, "time",0.5,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level3").gameObject, iTween.Hash("y",-0.35f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level4").gameObject, iTween.Hash("y",-0.5f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level5").gameObject, iTween.Hash("y",-0.35f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level6").gameObject, iTween.Hash("y",-0.5f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level7").gameObject, iTween.Hash("y",-0.35f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level8").gameObject, iTween.Hash("y",-0.5f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level9").gameObject, iTween.Hash("y",-0.35f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Level10").gameObject, iTween.Hash("y",-0.5f, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Next").gameObject, iTween.Hash("y",-0.2941008, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Previous").gameObject, iTween.Hash("y",-0.2941008, "time",1,"delay",0.01, "easetype", "easeInExpo"));
		
		iTween.FadeTo(GameObject.Find("lvlBg").gameObject, iTween.Hash("alpha", 0f, "time", 0.7f,  "delay", 0.01, "easetype", "easeInQuad"));
		iTween.FadeTo(GameObject.Find("setblkscreen").gameObject, iTween.Hash("alpha", 0f, "time", 1,  "delay", 0.01, "easetype", "easeInQuad"));
		iTween.FadeTo(GameObject.Find("lvlPlay").gameObject, iTween.Hash("alpha", 0, "time", 1f,  "delay", 0.01, "easetype", "easeInQuad"));
		iTween.FadeTo(GameObject.Find ("lvl1target").gameObject, iTween.Hash ("alpha",0f, "time", 0.8f, "delay", 0.01, "easetype", "easeInQuad"));

		iTween.RotateTo(this.gameObject, iTween.Hash("x", cammainrota.x, "y", cammainrota.y, "z", cammainrota.z, "time", 1.8, "delay", 0.01, "easetype", "easeInOutQuad"));
		iTween.MoveTo(this.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 1.8, "delay", 0.01, "easetype", "easeInOutQuad"));

		inlevels = false;
	}
	
	
	/// <summary>
	/// Sends the main menu off screen, with the bottom pieces going to y -1 and the top pieces
	/// (Achievements, Leaderboard, the coin items and Totalcash) to y 1.5, all within 0.5 to 0.7 s.
	/// </summary>
	void MenuDown()
	{
		iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y", -1, "time",0.5, "delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Play").gameObject, iTween.Hash("y", -1, "time",0.7, "delay",0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Settings").gameObject, iTween.Hash("y", -1, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", -1, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));

		iTween.MoveTo(GameObject.Find("Achievements").gameObject, iTween.Hash("y", 1.5, "time", 0.7, "delay", 0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject, iTween.Hash("y", 1.5, "time", 0.7, "delay", 0.01, "easetype", "easeInExpo"));

		iTween.MoveTo(GameObject.Find("Coins").gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Coinsymbol").gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
		iTween.MoveTo(GameObject.Find("Coinspatch").gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));
	
		iTween.MoveTo(GameObject.Find("Totalcash").gameObject, iTween.Hash("y", 1.5, "time", 0.65, "delay", 0.01, "easetype", "easeInExpo"));

	}
	
	/// <summary>
	/// Brings the main menu back to the same resting y values the Start intro uses, staggered by
	/// delays of 0.5 to 0.9 s. It first lifts Help1lvl to y 1.9, out of view.
	/// </summary>
	void MenuUp()
	{
		iTween.MoveTo(GameObject.Find("Help1lvl").gameObject, iTween.Hash("y", 1.9, "time",1,"delay",0, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footer").gameObject, iTween.Hash("y", 0, "time",1,"delay",0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Play").gameObject, iTween.Hash("y", 0, "time",1,"delay",0.7, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Settings").gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.85, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames").gameObject, iTween.Hash("y", 0.02f, "time", 1, "delay", 0.85, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Achievements").gameObject, iTween.Hash("y", 0.9f, "time", 1, "delay", 0.9, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Leaderboard").gameObject, iTween.Hash("y", 0.9f, "time", 1, "delay", 0.9, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Coins").gameObject, iTween.Hash("y", 0.9f, "time",1,"delay",0.8, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Coinsymbol").gameObject, iTween.Hash("y", 0.9f, "time",1,"delay",0.8, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Coinspatch").gameObject, iTween.Hash("y", 0.89f, "time",1,"delay",0.8, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Totalcash").gameObject, iTween.Hash("y", 0.97, "time",1,"delay",0.75, "easetype", "easeOutExpo"));
	}

	/// <summary>
	/// Slides the settings panel in after 0.5 s, dims the scene by fading setblkscreen to alpha
	/// 0.3, and moves the camera to setcammainposs without changing its rotation.
	/// </summary>
	void SettingsUp()
	{
		iTween.MoveTo(GameObject.Find("SetBg").gameObject, iTween.Hash("y", 0.18,"time",1,"delay",0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Setfooter").gameObject, iTween.Hash ("y", 0.15, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Settings1").gameObject, iTween.Hash ("y", 0.65f, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Moregames1").gameObject, iTween.Hash ("y", 0.12f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Help1").gameObject, iTween.Hash ("y", 0.12f, "time", 1.3, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Webaddress").gameObject, iTween.Hash ("y", 0.3f, "time", 1.1, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Sound").gameObject, iTween.Hash ("y", 0.12f, "time", 1.2, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(GameObject.Find ("Close").gameObject, iTween.Hash ("y", 0.82f, "time", 1, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.FadeTo(GameObject.Find("setblkscreen").gameObject, iTween.Hash("alpha", 0.3f, "time", 1.3,  "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(this.gameObject, iTween.Hash("x", setcammainposs.transform.position.x, "y", setcammainposs.transform.position.y, "z", setcammainposs.transform.position.z, "time", 1, "delay", 0.01, "easetype", "easeInOutQuad"));
	}
	/// <summary>
	/// Reverses SettingsUp and returns the camera to cammainposs, bringing the title back after 0.3
	/// s. It also snaps Helpbg away in 0.1 s so the help background is hidden as well.
	/// </summary>
	void SettingsDown()
	{
		Invoke("TitleAnimation", 0.3f);
		iTween.MoveTo(GameObject.Find("SetBg").gameObject, iTween.Hash("y", -1.5f,"time",1,"delay",0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Setfooter").gameObject, iTween.Hash ("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Settings1").gameObject, iTween.Hash ("y", 1.5f, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Moregames1").gameObject, iTween.Hash ("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Help1").gameObject, iTween.Hash ("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Webaddress").gameObject, iTween.Hash ("y", 1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Sound").gameObject, iTween.Hash ("y", -1.5, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo (GameObject.Find ("Close").gameObject, iTween.Hash ("y", -1, "time", 1, "delay", 0.01, "easetype", "easeInQuad"));
		iTween.FadeTo(GameObject.Find("setblkscreen").gameObject, iTween.Hash("alpha", 0, "time", 1,  "delay", 0.01, "easetype", "easeInQuad"));
		iTween.MoveTo(this.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 1, "delay", 0.01, "easetype", "easeInOutQuad"));
		iTween.MoveTo (GameObject.Find ("Helpbg").gameObject, iTween.Hash ("Y", -1.5, "time", 0.1, "delay", 0.01, "easetype", "easeOutQuint"));
	}



	/// <summary>
	/// Tweens Level1 and Level2 horizontally to Level1's current x plus diff.
	/// </summary>
	void Drag(float diff)
	{
		iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("x",GameObject.Find("Level1").transform.position.x+diff, "time",1,"delay",1.5, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("x",GameObject.Find("Level1").transform.position.x+diff, "time",1,"delay",1.25, "easetype", "easeOutExpo"));

	}
	
	/// <summary>
	/// Opens the help page on top of settings: Webaddress and Settings1 fade out, and Helpbg moves
	/// to y 0.3 and fades in.
	/// </summary>
	void Helpopens()
	{
		
		iTween.FadeTo (GameObject.Find ("Webaddress").gameObject, iTween.Hash ("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Settings1").gameObject, iTween.Hash ("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Settings1").gameObject, iTween.Hash ("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Helpbg").gameObject, iTween.Hash ("Y", 0.3, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Helpbg").gameObject, iTween.Hash ("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
	}

	/// <summary>
	/// Closes the help page: clears helpopen, fades Webaddress and Settings1 back in, fades Helpbg
	/// out, and brings the title back after 0.3 s.
	/// </summary>
	void Helpdown()
	{
		Invoke("TitleAnimation", 0.3f);
		helpopen = false;
		iTween.FadeTo (GameObject.Find ("Webaddress").gameObject, iTween.Hash ("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Settings1").gameObject, iTween.Hash ("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Settings1").gameObject, iTween.Hash ("alpha", 1, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.FadeTo (GameObject.Find ("Helpbg").gameObject, iTween.Hash ("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
		iTween.MoveTo (GameObject.Find ("Helpbg").gameObject, iTween.Hash ("Y", 0.3, "time", 0.8, "delay", 0.01, "easetype", "easeOutQuint"));
	}

}
