using UnityEngine;

public class StartTime : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Pulses the scale between the starting size and 1.9, one second each way, forever.
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.9f, "y", 1.9f, "z", 1.9f,
                                        "time", 1f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
    }

    void Update()
    {

    }
}
