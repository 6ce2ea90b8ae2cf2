/*
 * Moves this object through the waypoints in order at a constant speed, starting only after
 * waittime seconds. Start launches the wait coroutine, which sets isstart, and Update returns
 * early until then. Update then advances targetwaypoint each time the object comes within
 * waypointRadius of the current waypoint. OnDrawGizmos draws the waypoints and the path in the
 * editor.
 */
using UnityEngine;
using System.Collections;

public class cameramovement : MonoBehaviour {
	
    public Transform[] waypoints;
    public float  waypointRadius = 1;
    public float speed = 2f;
    public bool loop = false;
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    /// <summary>
    /// Static, so it is shared by every instance and can be read by other scripts; Start resets it
    /// to 0 each time an instance starts.
    /// </summary>
    public static int targetwaypoint;
    private Transform _transform;
    private bool isstart = false;
    public int waittime;
	
    void Start()
    {
		StartCoroutine(wait());

        _transform = transform;

        targetwaypoint = 0;

        isstart = false;
       
        
     
    }

    void Update()
    {
	      
		if (!isstart) return;
		
                if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
        {
            targetwaypoint++;
            if (targetwaypoint >= waypoints.Length)
            {
                targetwaypoint = 0;
                // Without loop the script disables itself after the last waypoint, leaving the
                // index at 0 and itself where it stopped.
                if (!loop) {
                    enabled = false;
                    return;
				}
                
            }
			
        }
        // MoveTowards never passes the target; each frame covers Time.deltaTime*speed, e.g. 0.02 s
        // * 2 = 0.04 units.
        _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime*speed);

    }
	
	public void OnDrawGizmos()
	{

        if (waypoints == null)
        {
            return;
        }

        for (int c = 0; c < waypoints.Length; c++)
        {
			Gizmos.color = new Color(0.9f, 0.0f, 0.0f, 0.3f);
            Gizmos.DrawSphere(waypoints[c].position, waypointRadius);
			Gizmos.color = Color.red;
			
			Vector3 current = waypoints[c].position;
            // Lines join only consecutive waypoints, so no segment closes the path from last back
            // to first, even with loop set.
            if (c > 0)
            {
                Vector3 previous = waypoints[c - 1].position;
                Gizmos.DrawLine(previous, current);
            }
        }
	
	}
	
	private IEnumerator wait () {
	yield return new WaitForSeconds(waittime);
		isstart = true;
	}
	
	
}
