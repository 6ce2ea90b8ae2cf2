/*
 * Loops "idle1" until attackplayer.attacklion is set, then loops "Attack" and loads levelfail once
 * enough scaled time has built up. On level 1 it sets Lvl1Gui.reddistanceactive the first time the
 * object named Capsule comes within 20 units. Contact with Liontrigger shows the light and arms
 * hiding once move.isattacking is set.
 */
using UnityEngine;

public class standingai : MonoBehaviour {
	public Animation anim;
	public GameObject light;
	float standdistance;
	bool readytodisappear;
	bool fordist,forredactive;
	float timecount;

	// Use this for initialization
	void Start () {
	light.gameObject.SetActive (false);
		readytodisappear = false;
		anim.CrossFade("idle1",0.2f);
		anim["idle1"].wrapMode = WrapMode.Loop;
		
	}
	// Update is called once per frame
	void Update () {
		if (move.currentlevel == 1) {
	        float distance = Vector3.Distance(this.transform.position, GameObject.Find("Capsule").transform.position);
	        // forredactive keeps the GUI flag from being set more than once.
	        if(distance < 20 && !forredactive)
	        {
				forredactive=true;
				Lvl1Gui.reddistanceactive = true;
	        }
	        
		}
		if (attackplayer.attacklion) {
			anim.CrossFade("Attack",0.2f);
			anim["Attack"].wrapMode = WrapMode.Loop;
			// Adds 0.02 per frame at full speed and nothing while time stands still, so a paused
			// game does not count.
			timecount += 0.02f * Time.timeScale;
			// At timeScale 1, this takes about 250 frames. Time scale is reset to 1 before the
			// load so the fail scene does not inherit a slowed or paused scale.
			if(timecount >5){
			print ("Lion to be killed");
			Time.timeScale = 1;
			Application.LoadLevel("levelfail");
			}
		}else{
			anim.CrossFade("idle1",0.2f);
			anim["idle1"].wrapMode = WrapMode.Loop;
		}
		if (readytodisappear) {
			if (move.isattacking) {

				gameObject.SetActive (false);
			}
		}
	}

	void OnTriggerStay (Collider col) {
		if (col.gameObject.name == "Liontrigger") {
			
			readytodisappear = true;
			if (move.attackbtn.gameObject.activeInHierarchy) {
				light.gameObject.SetActive(true);
			}
			
		}
	}
	
	
	void  OnTriggerExit (Collider col)
	{              
		light.gameObject.SetActive (false);
	}
}
