/*
 * Level-select screen. Start resizes each child of Levelsgroup against a 1280x720 reference, then
 * slides Play, Back, Level1 and Level2 into place. Clicks on Level1 or Level2 only record the
 * choice in menucamera.levelnumber. Play sets loading1.levelname1 to "upgradelion" and loads the
 * "Loading1" scene.
 */
using UnityEngine;

public class lvlselection : MonoBehaviour {

	// Use this for initialization
	public Transform Levelsgroup;
	/// <summary>
	/// Kept, but the chosen level is menucamera.levelnumber, the one that is played: it stays 0
	/// until a level button is tapped, and Play is ignored while it is 0.
	/// </summary>
	public static int levelnumber;
	
	void Start () {
			
			foreach (Transform child in Levelsgroup)
		{
			
			// buttoncalculations returns nothing; its results are read back from
			// Guitexscale.ydashval and zval. It must therefore run for each child just before that
			// child's inset is set.
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
									// The inset is anchored at 0,0 and sized from the screen width
									// divided by the computed values.
									child.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
			
		}
		
		
			   iTween.MoveTo(GameObject.Find("Play").gameObject, iTween.Hash("y", .02, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));
		   iTween.MoveTo(GameObject.Find("Back").gameObject, iTween.Hash("y", .9130375, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));
		   iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y", .35f, "time", 1, "delay", 1.5, "easetype", "easeOutQuint"));
		   iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y", .5f, "time", 1, "delay", 1.25, "easetype", "easeOutQuint"));
	}
	
	// Update is called once per frame
	void Update () {
		 if (Input.GetMouseButtonDown(0)) {
	            clickcontrol(Input.mousePosition);
	        }
	}
	
	private void clickcontrol(Vector2 pos)
    {
	 // Also needs loading1.levelname1 to be non-empty; that field is set to "upgradelion" here
	 // before the loading scene opens.
	 if (GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos) && loading1.levelname1!=string.Empty && menucamera.levelnumber!=0)
        {
		
		   loading1.levelname1="upgradelion";
		    Application.LoadLevel("Loading1");
        }
	 else
	   {
		
        }
		
		
		if (GameObject.Find("Back").guiTexture.GetScreenRect().Contains(pos))
        {
            Application.LoadLevel("Menu");
        }
		// Clicks on Coins are detected but do nothing.
		if (GameObject.Find("Coins").guiTexture.GetScreenRect().Contains(pos))
        {
           
          
        }
		 if (GameObject.Find("Level1").guiTexture.GetScreenRect().Contains(pos))
        {
            
          menucamera.levelnumber=1;
        }
		 if (GameObject.Find("Level2").guiTexture.GetScreenRect().Contains(pos))
        {
           menucamera.levelnumber=2;
          
        }
		
		
    }
}
