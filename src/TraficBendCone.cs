using UnityEngine;

public class TraficBendCone : MonoBehaviour
{
    public GameObject DestroyedObject;
    /// <summary>
    /// Breaks only when the summed impact force exceeds 5. DestroyedObject is optional.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.impactForceSum.magnitude > 5)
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
