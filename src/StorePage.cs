/*
 * Runs a store screen made of GUITexture buttons. Start shows bought packs by swapping their
 * textures, then rescales every child of both groups to the screen width. Each frame it watches
 * the static menucamera.storeactive flag, clearing it and sliding the store in with iTween, and it
 * passes each left click to clickcontrol. That method hit-tests buttons looked up by name: next
 * and previous change the page counter that storemove turns into an x target, back slides
 * everything out and sets fromstore, and each pack button starts a GoogleIAB purchase with the
 * matching sku.
 */
using UnityEngine;

public class StorePage : MonoBehaviour {
	public Transform StorePageGroup;
	public Transform StoreIconGroups;
	/// <summary>
	/// Order: no-ads, basic, value, mega, super, super saver. Clicks index skus 0 to 5 in this
	/// same button order.
	/// </summary>
	static string [] skus = {"com.calvivia.lionattack.noads",
	"com.calvivia.lionattack.basicpack","com.calvivia.lionattack.valuepack",
	"com.calvivia.lionattack.megapack","com.calvivia.lionattack.superpack",
	"com.calvivia.lionattack.supersaverpack"};
	/// <summary>
	/// Page index for the icon strip. Start sets it to 1, and clickcontrol keeps it at 1 or 2
	/// before storemove turns it into an x position.
	/// </summary>
	int storecount;
	/// <summary>
	/// Static, so other scripts can read it. It is set true when back is clicked and is never
	/// cleared in this class.
	/// </summary>
	public static bool fromstore;
	bool onTimeclick;
	
	/// <summary>
	/// checkLocks runs first, so the bought-state textures and the disabled no-ads button are in
	/// place before the first frame.
	/// </summary>
	private void Start (){
		checkLocks ();
		onTimeclick = false;
		storecount = 1;
		foreach (Transform temp in StorePageGroup) {
			// Each button's current inset size is passed in against a 1280x720 reference, and the
			// results are read back at once from Guitexscale's static fields. The call must
			// therefore come before each assignment.
			Guitexscale.buttoncalculations(temp.guiTexture.pixelInset.width, temp.guiTexture.pixelInset.height, 1280, 720);
			// Both width and height divide Screen.width, so button size follows only the screen
			// width. Each inset is also moved to offset 0,0.
			temp.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}
		foreach (Transform temp in StoreIconGroups) {
			Guitexscale.buttoncalculations(temp.guiTexture.pixelInset.width, temp.guiTexture.pixelInset.height, 1280, 720);
			temp.guiTexture.pixelInset = new Rect(0,0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}
	}
	
	private void Update () {
		if (menucamera.storeactive) {
			// Clearing the flag before storeup means the slide-in starts once each time the flag
			// is raised, not on every frame while it stays true.
			menucamera.storeactive = false;
			storeup();
		}
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol(Input.mousePosition);
			}
	}

	private void clickcontrol(Vector2 pos){
		// These are separate ifs rather than else-ifs, so every button is tested on each click. A
		// missing named object makes GameObject.Find return null, and the guiTexture access then
		// throws.
		if (GameObject.Find ("storeNext").guiTexture.GetScreenRect ().Contains (pos)) {
			print(storecount + "storecount");
			// Worked case: at 2, next leaves the counter at 2, and storemove replays the tween to
			// x -0.7446.
			if (storecount <2) {
				storecount ++;
			}
			storemove();
		}
		if (GameObject.Find ("storePrevious").guiTexture.GetScreenRect ().Contains (pos)) {
			
			if (storecount > 1) {
				storecount--;
			}
			storemove();
		}
		if (GameObject.Find ("storeBack").guiTexture.GetScreenRect ().Contains (pos)) {
			storedown();
			fromstore = true;
		}

		if (GameObject.Find ("storeNOADS").guiTexture.GetScreenRect ().Contains (pos)) {
			// Only this button checks enabled, because checkLocks disables it once the NoAds pref
			// is "true". A hidden rect is still hit-tested, so this check is what blocks a repeat
			// purchase.
			if (GameObject.Find ("storeNOADS").guiTexture.enabled) {
			Debug.Log ("No Ads");
			GoogleIAB.purchaseProduct (skus [0]);
			Debug.Log ("No Ads");
			onTimeclick = true;
			}
		}

		if (GameObject.Find ("storeBasicPack").guiTexture.GetScreenRect ().Contains (pos)) {
			GoogleIAB.purchaseProduct (skus [1]);
			onTimeclick = true;
		}
		if (GameObject.Find ("storeValuePack").guiTexture.GetScreenRect ().Contains (pos)) {
			GoogleIAB.purchaseProduct(skus[2]);
			onTimeclick = true;
		}
		if (GameObject.Find ("storeMegaPack").guiTexture.GetScreenRect ().Contains (pos)) {
			GoogleIAB.purchaseProduct(skus[3]);
			onTimeclick = true;
		}
		if (GameObject.Find ("storeSuperPack").guiTexture.GetScreenRect ().Contains (pos)) {
			GoogleIAB.purchaseProduct(skus[4]);
			onTimeclick = true;
		}
		if (GameObject.Find ("storeSuperSaverPack").guiTexture.GetScreenRect ().Contains (pos)) {
			GoogleIAB.purchaseProduct(skus[5]);
			onTimeclick = true;
		}
	}

	private void OnDisable () {

	}
	
	/// <summary>
	/// Every call starts a new one-second easeOutExpo tween toward the x for the current page, even
	/// when the counter did not change.
	/// </summary>
	private void storemove(){
		if (storecount == 1) {
			iTween.MoveTo (StoreIconGroups.gameObject, iTween.Hash("x", 0.29302,"time", 1, "delay", 0.01,"easetype", "easeOutExpo"));
		}
		if (storecount == 2) {
			iTween.MoveTo (StoreIconGroups.gameObject,iTween.Hash("x", -0.7446, "time", 1, "delay", 0.01,"easetype", "easeOutExpo")); 
		}
		if (storecount == 3) {
			iTween.MoveTo (StoreIconGroups.gameObject,iTween.Hash("x", -1.7294, "time", 1, "delay", 0.01,"easetype", "easeOutExpo")); }
	}

	/// <summary>
	/// Delays are staggered from 0.5 to 1.5 seconds, so the background and dark overlay begin
	/// fading before the controls arrive and the back button lands last. The overlay stops at alpha
	/// 0.3.
	/// </summary>
	private void storeup(){
		iTween.MoveTo(GameObject.Find("storeFooter").gameObject,iTween.Hash("y", 0,"time",1,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("storeNext").gameObject,iTween.Hash("y", 0.3197237,"time",1,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("storePrevious").gameObject,iTween.Hash("y", 0.3197237,"time",1,"delay",1,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("storeBack").gameObject,iTween.Hash("y", 0.8990778,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("storeBg").gameObject,iTween.Hash("alpha", 1f,"time",3f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.FadeTo(GameObject.Find("Storeblkscreen").gameObject,iTween.Hash("alpha", 0.3f,"time",1.3,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveTo(GameObject.Find("StoreIcons").gameObject,iTween.Hash("Y", 0.3247932f,"time",1.3,"delay",0.5,"easetype","easeOutQuint"));
	}

	/// <summary>
	/// This is the reverse of storeup, with near-zero delays and ease-in curves, so all parts speed
	/// up as they leave. Both fades go to alpha 0.
	/// </summary>
	private void storedown(){
		iTween.MoveTo(GameObject.Find("storeFooter").gameObject,iTween.Hash("y", -0.266045,"time",1,"delay",0.01,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("storeNext").gameObject,iTween.Hash("y", -0.294101,"time",1,"delay",0.01,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("storePrevious").gameObject,iTween.Hash("y", -0.294101,"time",1,"delay",0.01,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("storeBack").gameObject,iTween.Hash("y", 1.300201,"time",1,"delay",0.01,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("storeBg").gameObject,iTween.Hash("alpha", 0f,"time",0.8f,"delay",0.01,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("Storeblkscreen").gameObject,iTween.Hash("alpha", 0f,"time",0.8,"delay",0.01,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("StoreIcons").gameObject,iTween.Hash("Y", -0.8660201f,"time",1,"delay",0.01,"easetype","easeInQuint"));
	}
	/// <summary>
	/// The NoAds key defaults to "false" when unset. The other keys come from gameEnum and have no
	/// default here, so an unset key never equals "true". A match loads a replacement texture from
	/// Resources/Store.
	/// </summary>
	private void checkLocks () {
		if(PlayerPrefs.GetString("NoAds","false") == "true") {
			GameObject.Find("storeNOADS").guiTexture.enabled = false;
		}
		
		if(PlayerPrefs.GetString(gameEnum.NoAdsDone) == "true") {
			GameObject.Find("storeNOADS").guiTexture.texture = Resources.Load("Store/Noads") as Texture2D; 
		}
		if(PlayerPrefs.GetString(gameEnum.boughtbasic) == "true")	{
			GameObject.Find("storeBasicPack").guiTexture.texture = Resources.Load("Store/Basic") as Texture2D; 
		}
		if(PlayerPrefs.GetString(gameEnum.boughtvalue) == "true") {
			GameObject.Find("storeValuePack").guiTexture.texture = Resources.Load("Store/Value") as Texture2D; 
		}
		if(PlayerPrefs.GetString(gameEnum.boughtmega) == "true") {
			GameObject.Find("storeMegaPack").guiTexture.texture = Resources.Load("Store/Mega") as Texture2D; 
		}
		if(PlayerPrefs.GetString(gameEnum.boughtsuper) == "true") {
			GameObject.Find("storeSuperPack").guiTexture.texture = Resources.Load("Store/Super") as Texture2D; 
		}
		if(PlayerPrefs.GetString(gameEnum.boughtsupersaver) == "true") {
			GameObject.Find("storeSuperSaverPack").guiTexture.texture = Resources.Load("Store/Supersaver") as Texture2D; 
		}
	}
}
