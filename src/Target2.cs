/*
 * When a Player-tagged collider enters this trigger, the object logs, moves to SecondTarget's
 * position and is reactivated there. Any later entry sends it to that same point.
 */
using UnityEngine;

public class Target2 : MonoBehaviour
{
    public GameObject SecondTarget;
    public GameObject Arrow;
    void Start()
    {

    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("in police collider");
            this.gameObject.SetActive(false);
            this.gameObject.transform.position = SecondTarget.transform.position;
            this.gameObject.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
