/*
 * Each frame, shows the Distance of the Waypoint on the controller's current enemy as at least two
 * digits, so 7 shows as 07.
 */
using UnityEngine;
using UnityEngine.UI;
public class targetDistance : MonoBehaviour
{
    public CustomController obj;
    public Text time;
    void Start()
    {
       
    }
    private void Update()
    {

        time.text = string.Format("{0:00}", obj.currentEnemy.GetComponent<Waypoint>().Distance);
    }
}
