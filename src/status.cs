/*
 * Marks an attackable animal. The light shows while Liontrigger stays and the attack button is
 * active, and it hides on any exit. The object is removed when the move attack flags are set and
 * its name matches Nameoftheanimal.
 */
using UnityEngine;

public class status : MonoBehaviour {
	public GameObject light;

	//Distance Moved
	public static float movingdistance;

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
			light.gameObject.SetActive (false);
	}
}
