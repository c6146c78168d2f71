/*
 * Counts down the shared level timer in LevelManager2 each frame and shows it as minutes and
 * seconds. The countdown runs only while CarChase.hit is false. Once the time reaches zero the
 * display stays at 00:00, while the stored value keeps going negative.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
public class TimeScript : MonoBehaviour
{
    public GameObject end;
    public Text time;
    int roundedRestSecods;
    int displaySeconds;
    int displayMinutes;
    string displayfraction;
    /// <summary>
    /// Reads and writes LevelManager2.Instance.Time directly, so PutOnTrack's level setup and this
    /// countdown share one value.
    /// </summary>
    public static float GAMETIMER
    {
        get { return LevelManager2.Instance.Time; }
        set { LevelManager2.Instance.Time = value; }
    }
    // Start is called before the first frame update
    void Start()
    {

    }
    private void Update()
    {
        Debug.Log(CarChase.hit);
        if (CarChase.hit == false)
        {
            {
                GAMETIMER -= Time.deltaTime;
                // Seconds are rounded up, so 75.3 becomes 76, giving 01:16. 0.4 becomes 1, showing
                // 00:01.
                roundedRestSecods = Mathf.CeilToInt(GAMETIMER);
                displaySeconds = roundedRestSecods % 60;
                displayMinutes = roundedRestSecods / 60;
                string[] timerParts = GAMETIMER.ToString(CultureInfo.InvariantCulture).Split('.');
                displayfraction = timerParts.Length > 1 ? timerParts[1] : string.Empty;
                if (GAMETIMER >= 0)
                {

                    time.text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
                }

                // At -0.2, rounding up gives 0 but the branch above is skipped. This branch is
                // what shows 00:00 for negative values.
                if (GAMETIMER <= 0)
                {
                    time.text = string.Format("{0:00}:{1:00}", 0, 0);
                }
                if (CarChase.hit == true)
                {
                    time.text = string.Format("{0:00}:{1:00}", 0, 0);
                }
            }
        }
    }

}
