/*
 * When an object tagged Player enters this trigger, it shows Anim, swaps the camera from
 * CarSmoothFollow to SmoothFollow and slows time, then restores all of it and moves itself to
 * SecondTarget's position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Collider1 : MonoBehaviour
{
	public GameObject SecondTarget;
	public GameObject Arrow;
	public GameObject Anim;
	public GameObject cam;

	void Start()
	{

	}
	public IEnumerator OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag ==("Player"))
		{
			Anim.SetActive(true);
			cam.GetComponent<CarSmoothFollow>().enabled = false;
			cam.GetComponent<SmoothFollow>().enabled = true;
			Debug.Log("in police collider");
			Time.timeScale = 0.2f;
			// WaitForSeconds counts scaled time, so at a 0.2 time scale this wait lasts about 3.75
			// real seconds.
			yield return new WaitForSeconds(0.75f);
			Time.timeScale = 1;
			Anim.SetActive(false);
			cam.GetComponent<SmoothFollow>().enabled = false;
			cam.GetComponent<CarSmoothFollow>().enabled = true;
			gameObject.SetActive(false);
			gameObject.transform.position = SecondTarget.transform.position;
			gameObject.SetActive(true);
		}


	}

	void Update()
	{

	}
}
