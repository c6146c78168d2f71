/*
 * Slows the game to a fifth of normal speed whenever any collider enters this trigger, and shows
 * the action camera instead of the main one. The action camera is placed 10.18 units along
 * negative z from this object, and both cameras and time are restored after the wait.
 */
using System.Collections;
using UnityEngine;

public class JumpScripts : MonoBehaviour
{
    public GameObject ActionCamera;
    public GameObject MainCamera;

    public IEnumerator OnTriggerEnter(Collider collision)
    {
        Time.timeScale=0.2f;
        Debug.Log("jump");
        ActionCamera.SetActive(true);
        ActionCamera.transform.position=gameObject.transform.position;
        ActionCamera.transform.position = new Vector3(ActionCamera.transform.position.x, ActionCamera.transform.position.y, ActionCamera.transform.position.z-10.18f);
          MainCamera.SetActive(false);
          // WaitForSeconds counts scaled time, so at a 0.2 time scale this 0.75 s wait lasts about
          // 3.75 real seconds.
          yield return new WaitForSeconds(.75f);
          ActionCamera.SetActive(false);
          MainCamera.SetActive(true);
 Time.timeScale=1;
        

    }
    void Update () {

    }
}
