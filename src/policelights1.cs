/*
 * Alternates two pairs of lights every 0.2 s, starting with lights1: it shows white1 and white2
 * with the reds off, and lights2 the reverse. Each coroutine starts the other after its wait, so
 * one runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class policelights1 : MonoBehaviour
{

    public GameObject white1,  red1, white2, red2;
    // Use this for initialization
    void Start()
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
        yield return new WaitForSeconds(0.2f);
        StartCoroutine(lights1());
    }

    public IEnumerator lights1()
    {

        Debug.Log("ligths");
        white1.SetActive(true);
        white2.SetActive(true);
        red1.SetActive(false);
        red2.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        StartCoroutine(lights2());
    }
    // Update is called once per frame
    public void Update()
    {

    }
}
