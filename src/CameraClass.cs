using UnityEngine;

public class CameraClass : MonoBehaviour
{

   
    public GameObject target;
    Vector3 point;
    public float speedMod = 10.0f;
    // Start is called before the first frame update
    void Start()
    {
        // The centre is taken once, so later moves of the target do not shift the orbit.
        point = target.transform.position;
        transform.LookAt(point);
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the world up axis at 20 * speedMod degrees per second, or 200 at the default.
        transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * speedMod);
    }
}
