/*
 * Holds the waypoint route and gizmo colour for an AI group, and AI reads Waypoints from here in
 * Awake. Start finds the holder object by the tag named in waypointName. OnDrawGizmos refills
 * Waypoints from the holder's children and draws the route and a marker above Player.
 */
using UnityEngine;

public class AIManager : MonoBehaviour
{
    public Transform Player;
    public Transform WaypointsHolder;

    public Transform[] Waypoints;
    public string waypointName;
    public Color color;

    void Start()
    {
        WaypointsHolder = GameObject.FindGameObjectWithTag(waypointName).transform;
    }


    void OnDrawGizmos()
     {
        if (WaypointsHolder == null)
        {
            return;
        }

        // GetComponentsInChildren returns the holder itself first, which the loop skips, so the
        // first real waypoint is linked back to the holder.
        Waypoints = WaypointsHolder.GetComponentsInChildren<Transform>();

        for (int i = 0; i < Waypoints.Length; i++)
        {
            if (Waypoints[i] == WaypointsHolder)
            {
                continue;
            }

            Gizmos.DrawLine(Waypoints[i].position, Waypoints[i - 1].position);
            Gizmos.DrawWireSphere(Waypoints[i].position, 0.3f);

           
            Gizmos.color = color;
        }

        // Closes the loop by joining the first real waypoint to the last one, once there is one.
        if (Waypoints.Length > 1)
        {
            Gizmos.DrawLine(Waypoints[1].position, Waypoints[Waypoints.Length - 1].position);
        }


        //Player
        if (Player != null)
        {
            Gizmos.DrawWireSphere(new Vector3(Player.position.x, Player.position.y + 1.5f, Player.position.z), 0.3f);
            Gizmos.color = color;
        }
        
    }
}
