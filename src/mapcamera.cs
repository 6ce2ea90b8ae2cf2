using UnityEngine;

public class mapcamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// Eases toward the mapcamera object at half of the gap per second, never quite reaching it.
	transform.position=Vector3.Lerp(transform.position,GameObject.Find("mapcamera").transform.position,0.5f*Time.deltaTime);
	}
}
