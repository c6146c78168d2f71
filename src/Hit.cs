/*
 * Destroys this object when hit at a relative speed above 5, spawning DestroyedObject at the same
 * pose if one is assigned.
 */
using UnityEngine;

public class Hit : MonoBehaviour {

	public GameObject DestroyedObject;
	
	void OnCollisionEnter(Collision collision) {
		if (collision.relativeVelocity.magnitude > 5.0f){
			DestroyIt();
		}

	}
	
	void DestroyIt() {
		if (DestroyedObject)
			Instantiate(DestroyedObject, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
