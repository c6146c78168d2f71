/*
 * Once CarChase.hit is set, each frame snaps obj's vihecal onto policeCar1's pose and freezes it
 * there.
 */
using UnityEngine;

public class animationenable : MonoBehaviour
{
    public CustomController obj;
    public GameObject policecar2;
    public GameObject policecar3;
    public GameObject policeCar1;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (CarChase.hit)
        {
            Debug.Log("In Animation");
            obj.vihecal.transform.position = policeCar1.transform.position;
            obj.vihecal.transform.rotation = policeCar1.transform.rotation;
            // Making the Rigidbody kinematic keeps physics from moving the car, and disabling
            // RCCCarControllerV2 stops its Update from driving it.
            obj.vihecal.GetComponent<Rigidbody>().isKinematic = true;
            obj.vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
            Debug.Log(obj.vihecal);
        }
    }
}
