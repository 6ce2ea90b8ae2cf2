using UnityEngine;

/// <summary>
/// A trigger that marks the animal in range as the attack target and shows the attack button.
/// </summary>
public class Nameoftheanimal : MonoBehaviour {

	public static string nameoftheanimal;
	bool nottriggered;
	bool forattackhelp;
	GameObject effect;

	// Use this for initialization
	void Start () {
		nameoftheanimal=string.Empty;
		effect=GameObject.Find("Effect");
	}
	
	void OnTriggerStay(Collider col) {
		// Once an object named "nottocollide" is inside, no further animals are targeted until it
		// leaves.
		if(!nottriggered && col.gameObject.tag=="animal")
		{
			move.attacknow=true;
			nameoftheanimal=col.gameObject.name;
			move.attackbtn.gameObject.SetActive(true);
			// Level 1 only: the attack-button hint is raised once, the first time the button shows.
			if(move.currentlevel==1 && !forattackhelp)
			{
				forattackhelp=true;
				Lvl1Gui.distanceactive=true;
			}
		}

		if(col.gameObject.name=="nottocollide")
		{
			nottriggered=true;

		}
	}

	void OnTriggerExit(Collider col)
	{
		// Leaving the trigger hides the attack button whatever the collider was, even if another
		// animal is still inside.
		move.attackbtn.gameObject.SetActive(false);
		if(col.gameObject.name=="nottocollide")
		{
			nottriggered=false;
		}
	}
}
