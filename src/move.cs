using UnityEngine;
using System.Collections;

/// <summary>
/// The lion's controller, on the Lion prefab. The lion walks forward, runs while isrunning, attacks
/// the animal in reach of Liontrigger when the attack button is tapped, and picks up coins.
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

	public float walkspeed = 4f;
	public float runspeed = 10f;
	public float attacktime = 1f;

	// Use this for initialization
	void Start () {
		// The level the menu chose; the statics are cleared since they outlive the last level.
		currentlevel = menucamera.levelnumber;
		attacknow = false;
		isattacking = false;
		isrunning = false;
		animationend = false;
		attackplayer.attacklion = false;
		attackbtn = GameObject.Find("Attack").guiTexture;
		runbtn = GameObject.Find("Run").guiTexture;
		controlbtn = GameObject.Find("Control").guiTexture;
		attackbtn.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		// The model faces along its own -x, which is where newsmoothfollow looks from behind.
		float speed = isrunning ? runspeed : walkspeed;
		transform.position += transform.rotation * Vector3.left * speed * Time.deltaTime;

		if (Input.GetMouseButtonDown(0)) {
			clickcontrol(Input.mousePosition);
		}
	}

	void clickcontrol(Vector2 pos) {
		// The attack button shows only while an animal is in reach.
		if (attackbtn.gameObject.activeInHierarchy && attackbtn.GetScreenRect().Contains(pos) && attacknow && !isattacking) {
			StartCoroutine(attack());
		}
	}

	IEnumerator attack () {
		isattacking = true;
		animationend = false;
		yield return new WaitForSeconds(attacktime);
		countkill(Nameoftheanimal.nameoftheanimal.ToLower());
		attacknow = false;
		isattacking = false;
		animationend = true;
		attackbtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// The kill counts under the kind that the animal's name holds.
	/// </summary>
	void countkill (string animal) {
		if (animal.Contains("zebra")) leveltarget.zebrakilled++;
		if (animal.Contains("bear")) leveltarget.bearkilled++;
		if (animal.Contains("elephant")) leveltarget.elephantkilled++;
		if (animal.Contains("stag")) leveltarget.stagkilled++;
		if (animal.Contains("rhino")) leveltarget.rhinokilled++;
		if (animal.Contains("boar")) leveltarget.boarkilled++;
		if (animal.Contains("wolf")) leveltarget.wolfkilled++;
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "coin") {
			leveltarget.coinscollected++;
			Destroy(col.gameObject);
		}
	}
}
