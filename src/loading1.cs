using UnityEngine;

/// <summary>
/// The "Loading1" scene: it loads the scene named in levelname1. It has no first value, so the
/// menu's check that it is not empty passes on the first Play.
/// </summary>
public class loading1 : MonoBehaviour {

	public static string levelname1;

	void Start () {
		Application.LoadLevel(levelname1);
	}
}
