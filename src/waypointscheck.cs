/*
 * At start, logs the current enemy and points the WaypointSystem on this object at the
 * controller's vehicle. It then picks the camera matching whether that vehicle is the van, truck
 * or pickup truck. If none matches, the Camera is left unchanged.
 */
using UnityEngine;

public class waypointscheck : MonoBehaviour
{
    public CustomController obj;
    public Camera cam1, cam2, cam3;
    private void Start()
    {
        Debug.Log(obj.currentEnemy.ToString());

        gameObject.GetComponent<WaypointSystem>().Player = obj.vihecal;

        if (obj.vihecal == obj.van)
        {
            gameObject.GetComponent<WaypointSystem>().Camera = cam1;
        }

        if (obj.vihecal == obj.truck)
        {
            gameObject.GetComponent<WaypointSystem>().Camera = cam2;

        }
        if (obj.vihecal == obj.pickuptruck)
        {
            gameObject.GetComponent<WaypointSystem>().Camera = cam3;

        }
    }

    private void Update()
    {

    }

}
