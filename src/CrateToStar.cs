using UnityEngine;

public class CrateToStar : MonoBehaviour
{
    public float topPosition;
    bool check1;
    bool collected;
    Vector3 vv;
    Vector3 vv1;
    void Start()
    {
        vv1 = gameObject.transform.localPosition;
        vv = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y+topPosition, gameObject.transform.localPosition.z);
    }
    private void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag =="Player" && !collected)
        {
            // Adds one coin the first time a Player-tagged collider enters the trigger.
            collected = true;
            GameManager.Instance.CoinCollected = GameManager.Instance.CoinCollected +1;
            // The rise animation starts from Update on the next frame.
            check1 = true;
            Debug.Log("Coins"+GameManager.Instance.CoinCollected);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(check1)
        {
            // A relative rise of topPosition units over 2 s, then hideObj runs on this object.
            iTween.MoveBy(gameObject, iTween.Hash("y", topPosition, "time", 2f, "easeType", iTween.EaseType.linear, "oncomplete", "hideObj", "oncompletetarget", gameObject));

            check1 = false;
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
