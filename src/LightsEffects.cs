/*
 * Flashes two groups of lights, swapping every 0.2 scaled seconds with no end. When the white
 * group is on, the red group is off, and the reverse. Start launches lights1, and lights1 and
 * lights2 each start the other after their wait.
 */
using UnityEngine;
using System.Collections;

public class LightsEffects : MonoBehaviour
{
	public GameObject white1;
	public GameObject white2;
	public GameObject white3;
	public GameObject white4;
	public GameObject red1;
	public GameObject red2;

	private void Start()
	{
		lights();

	}
	public void lights()
	{
		StartCoroutine(lights1());
	}
	
	public IEnumerator lights2()
	{
		red1.SetActive(true);
		red2.SetActive(true);
		white1.SetActive(false);
		white2.SetActive(false);
		white3.SetActive(false);
		white4.SetActive(false);

		yield return new WaitForSeconds(.2f);

		StartCoroutine(lights1());
	}
	public IEnumerator lights1()
	{
		Debug.Log("ligths");
		white1.SetActive(true);
		white2.SetActive(true);
		white3.SetActive(true);
		white4.SetActive(true);
		red1.SetActive(false);
		red2.SetActive(false);





		// Each phase starts the next phase as a new coroutine instead of looping, so one chain
		// runs at a time. Calling lights again starts a second chain that overlaps it.
		yield return new WaitForSeconds(.2f);
		StartCoroutine(lights2());





	}
	public void Update()
	{

	}



}
