using UnityEngine;

/// <summary>
/// Plain GUI level picker; only LEVEL1 and LEVEL2 go through the Loading scene and set the level
/// that is played, menucamera.levelnumber.
/// </summary>
public class levels : MonoBehaviour {
	public static int levelnumber;
	void OnGUI () {
    if (GUI.Button(new Rect(0,0,100, 100), "LEVEL1")) {
			loading.levelname="LEVEL1";
			Application.LoadLevel("Loading");
			// Set after LoadLevel is requested; the scene switch happens at frame end, so the
			// value is stored in time.
			menucamera.levelnumber=1;
		}
		if (GUI.Button(new Rect(0,150,100, 100), "LEVEL2")) {
			loading.levelname="LEVEL2";
			Application.LoadLevel("Loading");
			menucamera.levelnumber=2;
		}
		if (GUI.Button(new Rect(0,300,100, 100), "LEVEL3")) {
			Application.LoadLevel("LEVEL3");
		}
		if (GUI.Button(new Rect(200,0,100, 100), "LEVEL4")) {
			Application.LoadLevel("LEVEL4");
		}
		
		if (GUI.Button(new Rect(200,150,100, 100), "LEVEL5")) {
			Application.LoadLevel("LEVEL5");
		}
		
		if (GUI.Button(new Rect(200,300,100, 100), "LEVEL6")) {
			Application.LoadLevel("LEVEL6");
		}
	if (GUI.Button(new Rect(500,100,100, 100), "HOME")){
		Application.LoadLevel("Menu");
	}

	}
	
}
