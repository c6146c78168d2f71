/*
 * When an object tagged Player collides, pushes this rigidbody backward along its facing by power
 * and turns its gravity on.
 */
using UnityEngine;

public class Force : MonoBehaviour {

	public int power;
		
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag=="Player"){
			Debug.Log("inside collison");
			this.GetComponent<Rigidbody>().AddForce(-transform.forward *power);
			this.GetComponent<Rigidbody>().useGravity =true;
		}
	}
}
