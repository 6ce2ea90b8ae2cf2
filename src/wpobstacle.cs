using UnityEngine;
using System.Collections;

public class wpobstacle : MonoBehaviour
{
	public Transform[] waypoints;
	public float waypointRadius = 1;
	public float speed = 2;
	public bool loop= false;
	Vector3 currentHeading;
	Vector3 targetHeading;
	int targetwaypoint;
	Transform _transform;
	public GameObject animalattached;
	bool isstart;
	public int waittime;
	GameObject starttrigger;
	int count;
	// Use this for initialization
	void  Start ()
	{
		_transform = transform;
		targetwaypoint = 0;
		isstart = true;
		count = 0;
	}
	
	void  FixedUpdate ()
	{
		if (isstart) {
			// Moves to the next waypoint once within waypointRadius. After the last one it wraps
			// to 0. Without loop the script disables itself and stays where it stopped. An empty
			// array throws here.
			if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius) {
				targetwaypoint++;
				if (targetwaypoint >= waypoints.Length) {
					targetwaypoint = 0;
					if (!loop) {
						enabled = false;
						return;
					}
				}
			}
			// Inside FixedUpdate, deltaTime is the fixed step, so speed is in units per second.
			_transform.position = Vector3.MoveTowards (_transform.position, waypoints [targetwaypoint].position, Time.deltaTime * speed);
		}
	}
	
	/// <summary>
	/// Spheres use waypointRadius. Lines join only consecutive waypoints; none closes the last back
	/// to the first.
	/// </summary>
	public void  OnDrawGizmos ()
	{
		if (waypoints == null)
			return;
		
		for (int i = 0; i < waypoints.Length; i++) {
			Gizmos.color = new Color (0.9f, 0, 0, 0.3f);
			Gizmos.DrawSphere (waypoints [i].position, waypointRadius);
			Gizmos.color = Color.red;
			Vector3 currentWaypoint = waypoints [i].position;
			
			if (i > 0) {
				Vector3 previousWaypoint = waypoints [i - 1].position;
				Gizmos.DrawLine (previousWaypoint, currentWaypoint);
			}
		}
	}
	
	IEnumerator  wait ()
	{
		yield return new WaitForSeconds(waittime);
		isstart = true;
	}
}
