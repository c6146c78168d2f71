using UnityEngine;

public class CrateSound : MonoBehaviour
{
    /// <summary>
    /// Only logs when any collision starts; nothing else happens here.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        Debug.Log("Enter");
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
