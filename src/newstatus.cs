/*
 * Marks an attackable animal. Awake turns off its FreeAI, DistanceActive and AICount components.
 * The light shows while Liontrigger stays inside and move's attack button is active. The object is
 * deactivated and destroyed a second later when both move attack flags are set and its name equals
 * Nameoftheanimal.nameoftheanimal.
 */
using UnityEngine;

public class newstatus : MonoBehaviour {
	public GameObject light;

	
	//Distance Moved
	public static float movingdistance;

	void Awake ()
	{
		((FreeAI) GetComponent ("FreeAI")).enabled = false;
		((DistanceActive) GetComponent ("DistanceActive")).enabled = false;
		((AICount) GetComponent ("AICount")).enabled = false;
	}
	
	void  Start ()
	{
		light.gameObject.SetActive(false);
	}
	
	void  Update ()
	{
		if (move.attacknow && move.isattacking && this.name == Nameoftheanimal.nameoftheanimal) {
			Destroy (this.gameObject, 1f);
			gameObject.SetActive(false);
		}
	}
	
	void  OnTriggerStay (Collider col)
	{
		
		if (col.gameObject.name == "Liontrigger" && move.attackbtn.gameObject.activeInHierarchy) {
			light.gameObject.SetActive(true);
		}

	}
	
	void  OnTriggerExit (Collider col)
	{              
		// Any collider leaving turns the light off, not only Liontrigger.
		light.gameObject.SetActive (false);
	}
}
