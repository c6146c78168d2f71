/*
 * When the player enters this trigger, the player is moved to End and given End's rotation. The
 * camera turns to End's heading, and time slows briefly. The car controller stays disabled until
 * the wait ends, so it cannot act on the player during the jump.
 */
using UnityEngine;
using System.Collections;

public class particleStart : MonoBehaviour
{
	public GameObject Player;
	public GameObject End;
    private Quaternion camRotation;
    private Quaternion endRotation;
    public GameObject Cam;


    public IEnumerator OnTriggerEnter(Collider collision)
    {
		if (collision.gameObject.tag == "Player")
		{             
            Player.GetComponent<RCCCarControllerV2>().enabled = false;
			camRotation = Cam.transform.rotation;
			endRotation = End.transform.rotation;
			Player.transform.rotation = Quaternion.identity;
			Player.transform.position = new Vector3(End.transform.position.x, End.transform.position.y, End.transform.position.z);
			Player.transform.rotation = endRotation;
			// Only End's yaw is copied, so the camera stays level even if End is tilted.
			Cam.transform.rotation = Quaternion.Euler(0, endRotation.eulerAngles.y, 0);
			Time.timeScale = 0.3f;
            // At a 0.3 time scale this 0.3 s scaled wait lasts about one real second.
            yield return new WaitForSeconds(0.3f);
			Time.timeScale = 1;
            Player.GetComponent<RCCCarControllerV2>().enabled = true;
        }
    }

    void Start()
    {

    }
    void Update()
    {

    }
}
