using UnityEngine;

public class ScaleUpDown2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Moves once to a y of 8 over two seconds, leaving x and z unchanged.
        iTween.MoveTo(this.gameObject, iTween.Hash("y", 8f, "time",2f, "looptype", iTween.LoopType.none, "easeType", iTween.EaseType.linear));
    }
}
