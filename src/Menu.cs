using DG.Tweening;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    PutOnTrack put;
    public Text BtnText;//for Btn Text
    // Use this for initialization
    void Start()
    {
        // Shows 0 when no level has been saved yet.
        int level = PlayerPrefs.GetInt("Level");  //current level 
        Debug.Log("" + level);
        BtnText.text = string.Format("LeveL : " + level.ToString());
    }

    /// <summary>
    /// Keeps a saved level above 1 and stores 1 otherwise, then loads by name; "SCene2" must match
    /// the scene name exactly.
    /// </summary>
    public void level1()
    {
        int level = PlayerPrefs.GetInt("Level"); //Check level
        if (level > 1)                      // do if user want to come back again
        {
        }
        else
        {
            PlayerPrefs.SetInt("Level", 1);  // Set first time
        }
        Debug.Log("In Menu Level " + LevelManager.Instance.LevelNumber);
        Application.LoadLevel("SCene2");
    }
    // Update is called once per frame
    void Update()
    {
    }
}
