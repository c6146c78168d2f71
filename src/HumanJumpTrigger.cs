using UnityEngine;

public class HumanJumpTrigger : MonoBehaviour
{
	void OnTriggerEnter(Collider collision)
	{
		// Only logs; no other action is taken.
		if (collision.gameObject.tag == "Player")
		{
			Debug.Log("jump humann");
		}
	}
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
