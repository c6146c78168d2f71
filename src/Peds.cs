/*
 * When the player collides with this object, PedesTrains is pushed backward along this object's
 * facing. Its gravity is then turned off for five scaled seconds.
 */
using UnityEngine;
using System.Collections;

public class Peds : MonoBehaviour
{

	public GameObject PedesTrains;
	public int power;
    /// <summary>
    /// Returning IEnumerator makes Unity run this collision message as a coroutine, which allows
    /// the wait.
    /// </summary>
    public IEnumerator OnCollisionEnter(Collision collision)
    {
		if (collision.gameObject.tag == "Player")
		{

			Debug.Log("inside collison");
			PedesTrains.GetComponent<Rigidbody>().AddForce(-transform.forward * 2000);
			PedesTrains.GetComponent<Rigidbody>().useGravity = false ;



			yield return new WaitForSeconds(5f);
			PedesTrains.GetComponent<Rigidbody>().useGravity = true;
		}
    }



}
