/*
 * Logs a message when a Player-tagged object collides with this object.
 */
using UnityEngine;

public class Powerup : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("Star");
        }
    }
}
