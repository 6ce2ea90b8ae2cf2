using UnityEngine;

/// <summary>
/// The lion's controller, on the Lion prefab.
/// </summary>
public class move : MonoBehaviour {

	public static bool attacknow;
	public static bool isattacking;
	public static bool isrunning;
	public static bool animationend;
	public static int currentlevel;
	public static GUITexture attackbtn;
	public static GUITexture runbtn;
	public static GUITexture controlbtn;
}
