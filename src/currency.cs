using UnityEngine;

public class currency : MonoBehaviour
{
	public UnityEngine.UI.Text amount;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		// GetInt returns 0 when the key is absent; "00" pads to two digits, so 7 shows as "07".
		amount.text = string.Format("{0:00}",PlayerPrefs.GetInt ("YourTotalScore"));

	}
}
