using UnityEngine;

public class TraficBendCone : MonoBehaviour
{
    public GameObject DestroyedObject;
    /// <summary>
    /// Breaks only when the impact speed exceeds 5. DestroyedObject is optional.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.relativeVelocity.magnitude > 5)
        {
            DestroyIt();
        }
    }
    void DestroyIt()
    {
        if (DestroyedObject)
        {
            DestroyedObject.SetActive(false);
        }
        Destroy(gameObject);
    }
}
