using UnityEngine;

/// <summary>
/// The "upgradelion" scene: the one lion (Resources "Lion1") is chosen, and the player goes on to
/// the level picked in the menu through the Loading scene.
/// </summary>
public class Upgradelion : MonoBehaviour {

	public static int lionnumber = 1;

	void Start () {
		loading.levelname = "LEVEL" + menucamera.levelnumber;
		Application.LoadLevel("Loading");
	}
}
