using UnityEngine;

public class CrateToStar : MonoBehaviour
{
    public float topPosition;
    bool riseRequested;
    bool collected;
    Vector3 raisedPosition;
    Vector3 startPosition;
    void Start()
    {
        startPosition = gameObject.transform.localPosition;
        raisedPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y+topPosition, gameObject.transform.localPosition.z);
    }
    private void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag =="Player" && !collected)
        {
            // Adds one coin the first time a Player-tagged collider enters the trigger.
            collected = true;
            GameManager.Instance.CoinCollected = GameManager.Instance.CoinCollected +1;
            // The rise animation starts from Update on the next frame.
            riseRequested = true;
            Debug.Log("Coins"+GameManager.Instance.CoinCollected);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(riseRequested)
        {
            // A relative rise of topPosition units over 2 s, then hideObj runs on this object.
            iTween.MoveBy(gameObject, iTween.Hash("y", topPosition, "time", 2f, "easeType", iTween.EaseType.linear, "oncomplete", "hideObj", "oncompletetarget", gameObject));

            riseRequested = false;
        }
    }
    /// <summary>
    /// iTween calls this by name through oncomplete, so renaming it breaks that call.
    /// </summary>
    void hideObj()
    {
        gameObject.SetActive(false);
    }
}
