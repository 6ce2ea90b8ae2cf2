/*
 * While the trigger touches an object named "Terrain" and move.isattacking is false, eases
 * maincamera toward "Cameraposition2". On leaving, it takes one step toward "Cameraposition1".
 */
using UnityEngine;

public class camtrigger : MonoBehaviour {

	public Camera maincamera;
	void OnTriggerStay(Collider col){
		if (col.gameObject.name == "Terrain" && !(move.isattacking))
		{
			maincamera.transform.position=Vector3.Lerp(maincamera.transform.position,GameObject.Find("Cameraposition2").transform.position,1*Time.deltaTime);
			
		}
	}
	void OnTriggerExit(Collider col) {
		if (col.gameObject.name == "Terrain" && !(move.isattacking))
		{
			// OnTriggerExit runs once, so this is a single Lerp step of deltaTime, not a full
			// move.
			maincamera.transform.position=Vector3.Lerp(maincamera.transform.position,GameObject.Find("Cameraposition1").transform.position,1*Time.deltaTime);
		}
	}
}
