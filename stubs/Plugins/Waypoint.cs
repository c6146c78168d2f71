// Stand-ins for the on-screen waypoint marker package: WaypointSystem names the player and its camera;
// each Waypoint keeps the distance from that player to its own object current.
using UnityEngine;

public class WaypointSystem : MonoBehaviour
{
    internal static WaypointSystem current;
    public GameObject Player;
    public Camera Camera;

    void Awake() => current = this;
}

public class Waypoint : MonoBehaviour
{
    public float Distance;

    void Update()
    {
        WaypointSystem system = WaypointSystem.current;
        if (system && system.Player)
            Distance = Vector3.Distance(system.Player.transform.position, transform.position);
    }
}
