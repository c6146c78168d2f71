using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// TraficCone
/// TraficCone is attached to trafic cone which effect when hit by a car.
/// </summary>
public class TraficCone : MonoBehaviour
{
    public GameObject DestroyedObject;
    /// <summary>
    /// Runs as a coroutine. A player hit pushes DestroyedObject backwards and keeps gravity off for
    /// five seconds. A second hit starts another timer.
    /// </summary>
    public IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            DestroyedObject.GetComponent<Rigidbody>().AddForce(-transform.forward * 200);
            DestroyedObject.GetComponent<Rigidbody>().useGravity=false;
            yield return new WaitForSeconds(5);
            DestroyedObject.GetComponent<Rigidbody>().useGravity = true;
        }
    }
}
