using UnityEngine;

public class Settings : MonoBehaviour
{
    public GameObject Sett;
    /// <summary>
    /// The panel starts hidden; SetOn is the only place here that shows it.
    /// </summary>
    void Start()
    {
        Sett.SetActive(false);
    }
    public void SetOn(){
        Sett.SetActive(true);

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
