using UnityEngine;

public class CoinRoatation : MonoBehaviour
{
	public float coinSpeed;
	public GameObject coin;
    // Start is called before the first frame update
    void Start()
    {
		// iTween counts RotateBy in full turns, so coinSpeed 1 gives one turn every 5 s, looping.
		iTween.RotateBy(gameObject, iTween.Hash("y", coinSpeed, "time", 5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
}
