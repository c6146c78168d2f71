/*
 * Each frame, sets this camera's field of view to the current enemy waypoint's Distance halved,
 * clamped to 45–120 degrees.
 */
using UnityEngine;

public class MiniCamZoom : MonoBehaviour
{

    public CustomController obj;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // For example, a Distance of 300 gives 150, which is cut to 120, and a Distance of 60
        // gives 30, which is raised to 45.
        gameObject.GetComponent<Camera>().fieldOfView=(obj.currentEnemy.GetComponent<Waypoint>().Distance/2);
        if(gameObject.GetComponent<Camera>().fieldOfView<45)
            gameObject.GetComponent<Camera>().fieldOfView=45;
        else if(gameObject.GetComponent<Camera>().fieldOfView>120)
            gameObject.GetComponent<Camera>().fieldOfView=120;
    }
}
