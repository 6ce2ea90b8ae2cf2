/*
 * Drives a follow camera and draws a countdown. Start sets camviewvalue to 3, so Update calls Cam,
 * which damps yaw and height toward the player and places the camera at a fixed distance. Update
 * then builds five check points between the relative offset and a point above the player, and
 * stores the first one ViewingPosCheck accepts in newPos. OnGUI draws mm:ss from countDownSeconds
 * minus the time since the static startTime, which ResetTimer sets.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class newsmoothfollow : MonoBehaviour {
		public static int totalLoadCount;

		public Transform Player1;

		private float distance = 7.0f;
		private float height = 1.0f;
		public float heightDamping = 2.0f;
		public float rotationDamping = 3.0f;
		public float smooth1 = 6f;
		public Vector3 relCameraPos;	// Relative, from the player
		private float relCameraPosMag;	// Just the relative camera position maginitude
		private Vector3 newPos;		// Calculated new position
		int camviewvalue;

		private GUIStyle myStyle = new GUIStyle();
		
		Vector3 camview1;

		//Driver gun
		Vector3 driverposition;
		Quaternion driverot;
		GUITexture drivertex;
		GameObject truck;
		string selectedtruck;
		GameObject playerpos;
		public static bool isnotReset =true;
		public string[] loads;
		public static float startTime;
		public static float restSeconds;

	    public static int roundedRestSeconds;
	    int displaySeconds;
	    int displayMinutes;

	    public int countDownSeconds;
	    private string text;

	    private Font myFont;
	   
	    
	    // Use this for initialization
	    void Start()
	    {
	    	camviewvalue = 3;
	        ResetTimer();
	    }
	    // Update is called once per frame

		void Update (){
		if (camviewvalue == 1) {
		} 
		else if(camviewvalue == 2){
		}else{
			Cam();
		}

		if (!Player1) {
			return;
		}
		// The five points are spaced evenly from tpos (0, 0.25, 0.5, 0.75, 1) up to toppos, in
		// that order.
		Vector3 tpos = Player1.position + relCameraPos;
		Vector3 toppos = Player1.position + (Vector3.up * relCameraPosMag);
		Vector3[] checkPts = {
				tpos, 
				Vector3.Lerp(tpos, toppos, 0.25f),
				Vector3.Lerp(tpos, toppos, 0.50f),
				Vector3.Lerp(tpos, toppos, 0.75f),
				toppos
			};
		// The loop stops at the first point ViewingPosCheck accepts. With the check shown, that is
		// tpos.
		for (int pp = 0; pp < checkPts.Length; pp++) {
			if (ViewingPosCheck(checkPts[pp])) {
				break;
			}
		}
	}


	bool ViewingPosCheck(Vector3 checkPos)
	{
			newPos = checkPos;
			return true;
	}

	private void SmoothLookAt(){
		Vector3 relPlayerPosition = Player1.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation (relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp (transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
	}
	   void OnGUI()
		{		
		myStyle.font = myFont;
			myStyle.normal.textColor = Color.white;
			myStyle.fontSize = 20;
	        // Worked case: countDownSeconds 90 and 30.4 s elapsed give 59.6, which ceils to 60 and
	        // shows 01:00. After expiry, -5.2 ceils to -5, and Math.Abs makes it show 00:05.
	        float t = Time.time - startTime;
	        restSeconds = (countDownSeconds -( t));
	        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
	        displaySeconds = Math.Abs(roundedRestSeconds % 60);
	        displayMinutes = Math.Abs(roundedRestSeconds / 60);

	        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
			GUI.Label(new Rect(Screen.width/2,Screen.height/20, Screen.width/3, Screen.height/3), text, myStyle);
		}

	/// <summary>
	/// Static, so any script can restart the countdown. Start calls it so the count begins with the
	/// scene.
	/// </summary>
	public static void ResetTimer()
	{
		startTime = Time.time;
	}
		
		void Cam(){
			if (!Player1) {
			
				return;
			}
			
			// The camera's direction uses the player's yaw minus 90 degrees. Combined with the
			// subtraction below, this puts the camera beside the player rather than directly
			// behind.
			float wantedRotationAngle = Player1.eulerAngles.y - 90f;
			float wantedHeight = Player1.position.y + height;
			
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
			
			// Each frame the camera covers damping times deltaTime of the remaining gap. With
			// rotationDamping 3 at 60 fps, that is 5% of the angle per frame. LerpAngle takes the
			// short way across 0/360.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			transform.position = Player1.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Only y is replaced, with the damped height. x and z come straight from the distance
			// offset, so horizontal placement is not smoothed.
			transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
			
			transform.LookAt(Player1);
		}
 }
