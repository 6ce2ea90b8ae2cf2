/*
 * Pulses the GUI texture's alpha by sweeping FadeTime between 1 and 4.9 at ten units per second.
 */
using UnityEngine;

public class _boost : MonoBehaviour {

	public float FadeTime = 2f;
	float FadeMax;

	bool fadein;
	bool fadeout;
	
	void Start () {
		FadeMax = FadeTime;
		fadein = true;
	}
	
	void Update () {
		fadeIn ();
		
	}
	void fadeIn (){
		Color color = guiTexture.color;
		// Alpha is 0 at FadeTime 1 and 1 at 4.9; starting at 2 gives about 0.26.
		color.a = Mathf.InverseLerp (1 / FadeMax, 4.9f / FadeMax, FadeTime / FadeMax);
		guiTexture.color = color;
		
		if (fadein == true){
			FadeTime-=Time.deltaTime * 10f;
			
			if (FadeTime <= 1)
			fadein = false;
		}else{
			FadeTime+=Time.deltaTime * 10f;
			
			if(FadeTime >= 4.9)
			fadein = true;
		}
	}
	
}
