/*
 * Subscribes EndCarChase to the static splineMove end event in Start and removes it in OnDestroy,
 * so a destroyed object is no longer called.
 */
using UnityEngine;

public class EndChase : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject bk;
    public GameObject button;
 // Use this for initialization
 void Start ()
    {
        SWS.splineMove.onEndDelegate += EndCarChase;
    }

    public void EndCarChase()
    {
        Debug.Log("Chase Ends here");
    }

    void OnDestroy()
    {
        SWS.splineMove.onEndDelegate -= EndCarChase;
    }
    
}
