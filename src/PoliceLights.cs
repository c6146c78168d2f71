/*
 * Flashes six light objects in two alternating patterns: lights1 and lights2 each set their
 * pattern, wait 0.3 s and start the other, so one chain keeps running while the coroutines do.
 * white2 and red2 stay on in both patterns, while white1 and red1 alternate with white3 and red3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PoliceLights : MonoBehaviour
{

    public GameObject white1,white2, white3, red1, red2, red3;
    // Use this for initialization
    void Start ()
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
        white1.SetActive(true);
        red3.SetActive(false);

        white2.SetActive(true);
        red2.SetActive(true);
        white3.SetActive(false);

        yield return new WaitForSeconds(0.3f);
        StartCoroutine(lights1());
    }

    public IEnumerator lights1()
    {
        Debug.Log("ligths");
        
        white1.SetActive(false);
        red2.SetActive(true);
        white3.SetActive(true);

        red1.SetActive(false);
        white2.SetActive(true);
        red3.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        StartCoroutine(lights2());
    }
    // Update is called once per frame
    public void Update()
    {
		
    }
}
