using UnityEngine;

public class gassound : MonoBehaviour
{
	public AudioClip OnButtonClick;
	public AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Plays the AudioSource on this GameObject, not the one in the audio field.
    /// </summary>
    public void click()
    {
		Debug.Log("in Start sound");
		gameObject.GetComponent<AudioSource>().Play();

    }
}
