using UnityEngine;

/// <summary>
/// The "Loading" scene: it loads the scene named in levelname.
/// </summary>
public class loading : MonoBehaviour {

	public static string levelname;

	void Start () {
		Application.LoadLevel(levelname);
	}
}
