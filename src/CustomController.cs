/*
 * Sets up a chase level when the scene loads and then runs its countdown. Awake reads PlayerPrefs
 * for the skybox, the player vehicle with its camera and the steering mode, then uses the current
 * level position from LevelManager to activate one enemy car on its spline path, set its speed and
 * place the player's vehicle. Start takes the countdown length from the current level, and Update
 * lowers it each frame, shows the time and opens the loss dialog at zero, unless CarChase.hit has
 * stopped the timer. The other public methods serve UI buttons; pausing and opening settings set
 * Time.timeScale to 0, and the buttons that close a menu or load a scene set it back to 1.
 */
using DG.Tweening;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class CustomController : MonoBehaviour
{
    /// <summary>
    /// Static like lenght, so both keep values across scene loads until Awake zeroes them.
    /// </summary>
    [HideInInspector]
    public static int targetPostion = 0;
    public GameObject Pause;
    public GameObject pos1;
    public GameObject pos2;
    public GameObject pos3;
    public GameObject pos4;
    public GameObject pos5;
    public GameObject pos6;
    public GameObject pos7;
    public GameObject pos8;
    public GameObject pos9;
    public GameObject pos10;
    public GameObject enemyCar1;
    public GameObject arrow1;
    public GameObject enemyCar2;
    public GameObject arrow2;
    public GameObject enemyCar3;
    public GameObject arrow3;
    public GameObject enemyCar4;
    public GameObject arrow4;
    public GameObject enemyCar5;
    public GameObject arrow5;
    public GameObject enemyCar6;
    public GameObject arrow6;
    public GameObject enemyCar7;
    public GameObject arrow7;
    public GameObject enemyCar8;
    public GameObject arrow8;
    public GameObject enemyCar9;
    public GameObject arrow9;
    public GameObject enemyCar10;
    public GameObject arrow10;
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject path2;
    public GameObject Cam;
    public GameObject Cam1;
    public GameObject Cam2;
    public GameObject[] arrows;
    public PathManager path1;
    public PathManager path2nd;
    public PathManager path3;
    public PathManager path4;
    public PathManager path5;
    public PathManager path6;
    public PathManager path7;
    public PathManager path8;
    public PathManager path9;
    public PathManager path10;

    public GameObject waypoint, sound1, sound2, sound3;
    public GameObject left, right, up, down;
    public GameObject pauseBtn;
    public GameObject loading;
    public GameObject setting;

    /// <summary>
    /// Set by Update once CarChase.hit is true; while it is set, Timer is skipped.
    /// </summary>
    public bool stopTimer;
    public bool isFinishedLevel;
    public Text timeText;

    private int min, sec;
    private int score;
    private string minsString, secString;
    private bool isTotalScore = true;

    public static int lenght;

    [Space(20)]
    public GameObject winDialog;
    public GameObject loseDialog;
    public GameObject pauseDialog;

    /// <summary>
    /// Holds 900 only as a field value; Start replaces it with the current level's time before the
    /// first Update.
    /// </summary>
    float timer = 900;
    /// <summary>
    /// Update sets this each frame to the remaining time truncated toward zero, for example 12.9
    /// becomes 12.
    /// </summary>
    public int TotalSeconds = 70;
    public bool isScoreUpdate;
    private int updateCounter;
    private int ScoreCounter;
    private int RemainingTime;
    private bool isComplete;

    public GameObject vihecal, van, truck, pickuptruck, FinalCam;

    //----skybox
    public Material SunSet, MossyMountains, Forest;

    /// <summary>
    /// Set in Awake to the enemy activated for the current position.
    /// </summary>
    public GameObject currentEnemy;


    private void Awake()
    {
        targetPostion = 0;
        lenght = 0;
        //**********************  skybox
        if ( PlayerPrefs.GetInt("Environment") == 0 )                     // 0 MossyMountains      = 1 Forest
        {
            RenderSettings.skybox = MossyMountains;
        }
        else if ( PlayerPrefs.GetInt("Environment") == 1 )
        {
            RenderSettings.skybox = Forest;
        }
        else
        {
            RenderSettings.skybox = MossyMountains;
        } 
        // vihecal is reassigned to the chosen vehicle here, so the steering setup and every later
        // method act on it; this block must stay before the control block. Value 0 gives the van
        // with Cam, 1 the truck with Cam1, any other the pickup with Cam2.
        if ( PlayerPrefs.GetInt("vehicle") == 0 )
        {
            truck.SetActive(false);
            pickuptruck.SetActive(false);
            van.SetActive(true);
            vihecal = van;
            Cam.SetActive(true);
            FinalCam = Cam;
        }
        else if ( PlayerPrefs.GetInt("vehicle") == 1 )
        {
            van.SetActive(false);
            pickuptruck.SetActive(false);
            truck.SetActive(true);
            vihecal = truck;
            Cam1.SetActive(true);
            FinalCam = Cam1;
        }
        else
        {
            van.SetActive(false);
            truck.SetActive(false);
            pickuptruck.SetActive(true);
            vihecal = pickuptruck;
            Cam2.SetActive(true);
            FinalCam = Cam2;
        } // Selection of Car

        // All three modes keep mobileController on and differ only in which steering flag is set;
        // an unknown value falls to the steering wheel mode.
        if ( PlayerPrefs.GetInt("setting") == 0 ) // zero Left Right // 1 Accelrometer // 2 steering 
        {
            vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
            vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        else if ( PlayerPrefs.GetInt("setting") == 1 )
        {
            vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
            vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
            vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        }
        else
        {
            vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
            vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        }
        // Only the branch for the current position runs, so one enemy, path and spawn setup
        // applies; for a position outside these ten no enemy is activated and currentEnemy keeps
        // its Inspector value.
        if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position1)
        {
            enemyCar1.SetActive(true);
			currentEnemy = enemyCar1;
            enemyCar1.GetComponent<splineMove>().moveToPath = true;
            Debug.Log("level 1 :");
            enemyCar1.transform.position = pos1.transform.position;
            path1.gameObject.SetActive(true);
            enemyCar1.GetComponent<splineMove>().pathContainer = path1;
            // Enemy speeds are 17 here and 25 for position 2, then rise with position from 22 at
            // position 3 to 30 at positions 9 and 10.
            enemyCar1.GetComponent<splineMove>().speed = 17f;
            enemyCar1.GetComponent<splineMove>().moveToPath = true;
            // The player starts offset from the enemy's spawn point: with pos1 at (100, 5, 50) the
            // vehicle goes to (120, 5, 47).
            vihecal.transform.position = new Vector3(pos1.transform.position.x + 20, pos1.transform.position.y, pos1.transform.position.z - 3);
            vihecal.transform.rotation = Quaternion.Euler(1.32988f, 90.2f, 0.9559449f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position2)
        {
            Debug.Log("level 2 :");
            path2nd.gameObject.SetActive(true);
            enemyCar2.GetComponent<splineMove>().pathContainer = path2nd;
            enemyCar2.transform.position = pos2.transform.position;
            enemyCar2.GetComponent<splineMove>().speed = 25f;
            enemyCar2.SetActive(true);
			currentEnemy = enemyCar2;
            // Positions 2, 4, 5, 7, 9 and 10 place the player at fixed world coordinates instead
            // of relative to the spawn point; this one takes only its height from path2.
            vihecal.transform.position = new Vector3(-185.32f, path2.transform.position.y + 2, 99.6f);
            vihecal.transform.rotation = Quaternion.Euler(0, 90.00002f, 0);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position3)
        {
            path3.gameObject.SetActive(true);
            Debug.Log("level 3 :");
            // Positions 1 and 2 leave LevelManager2's Time untouched; positions 3 to 10 set it to
            // values from 30 up to 360.
            LevelManager2.Instance.Time = 30;
			enemyCar3.GetComponent<splineMove>().pathContainer = path3;
			enemyCar3.transform.position = pos3.transform.position;
			enemyCar3.GetComponent<splineMove>().speed = 22f;
			enemyCar3.SetActive(true);
			currentEnemy = enemyCar3;
            vihecal.transform.position = new Vector3(pos3.transform.position.x - 20, pos3.transform.position.y + 2, pos3.transform.position.z - 8);
            vihecal.transform.rotation = Quaternion.Euler(0.9591014f, 180.27f, 359.98f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position4)
        {
            path4.gameObject.SetActive(true);
            Debug.Log("level 4 :");
            enemyCar4.GetComponent<splineMove>().pathContainer = path4;
            enemyCar4.transform.position = pos4.transform.position;
            LevelManager2.Instance.Time = 40;
            enemyCar4.GetComponent<splineMove>().speed = 23f;
            enemyCar4.SetActive(true);
			currentEnemy = enemyCar4;
            vihecal.transform.position = new Vector3(362.63f, 10.5f, -117.8f);
            vihecal.transform.rotation = Quaternion.Euler(0.9591014f, 0.27f, 359.98f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position5)
        {
            path5.gameObject.SetActive(true);
			LevelManager2.Instance.Time = 30;
			Debug.Log("level 5 :");
            enemyCar5.GetComponent<splineMove>().pathContainer = path5;
            enemyCar5.transform.position = pos5.transform.position;
            enemyCar5.GetComponent<splineMove>().speed = 24f;
            enemyCar5.SetActive(true);
			currentEnemy = enemyCar5;
            vihecal.transform.position = new Vector3(61.9f, 9.9f, 222.8f);
            vihecal.transform.rotation = Quaternion.Euler(0.182606f, 90, 0.074f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position6)
        {
            path6.gameObject.SetActive(true);
            LevelManager2.Instance.Time = 60;
            Debug.Log("level 6 :");
            enemyCar6.GetComponent<splineMove>().pathContainer = path6;
            enemyCar6.transform.position = pos6.transform.position;
            enemyCar6.GetComponent<splineMove>().speed = 27f;
            enemyCar6.SetActive(true);
			currentEnemy = enemyCar6;
            vihecal.transform.position = new Vector3(pos6.transform.position.x - 20, pos6.transform.position.y, pos6.transform.position.z + 15);
            vihecal.transform.rotation = Quaternion.Euler(358.95215f, 268.73f, 359.8282f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position7)
        {
            path7.gameObject.SetActive(true);
            Debug.Log("level 7 :");
            LevelManager2.Instance.Time = 60;
            enemyCar7.GetComponent<splineMove>().pathContainer = path7;
            enemyCar7.transform.position = pos7.transform.position;
            enemyCar7.GetComponent<splineMove>().speed = 28f;
            enemyCar7.SetActive(true);
			currentEnemy = enemyCar7;
            vihecal.SetActive(false);
            vihecal.transform.position = new Vector3(364.1f, 10.8f, 168.8f);
            vihecal.transform.rotation = Quaternion.Euler(0.2008287f, 178.85f, 0.2847f);
            vihecal.SetActive(true);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position8)
        {

            path8.gameObject.SetActive(true);
            Debug.Log("level 8 :");
            LevelManager2.Instance.Time = 120;
            enemyCar8.GetComponent<splineMove>().pathContainer = path8;
            enemyCar8.transform.position = pos8.transform.position;
            enemyCar8.GetComponent<splineMove>().speed = 29f;
            enemyCar8.SetActive(true);
			currentEnemy = enemyCar8;
            vihecal.transform.position = new Vector3(pos8.transform.position.x + 15, pos8.transform.position.y, pos8.transform.position.z + 7);
            vihecal.transform.rotation = Quaternion.Euler(359.6881f, 91.9f, 0.08560541f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position9)
        {
            path9.gameObject.SetActive(true);
            Debug.Log("level 9 :");
            LevelManager2.Instance.Time = 120;
            enemyCar9.GetComponent<splineMove>().pathContainer = path9;
            enemyCar9.transform.position = pos9.transform.position;
            enemyCar9.GetComponent<splineMove>().speed = 30f;
            enemyCar9.SetActive(true);
			currentEnemy = enemyCar9;
            vihecal.transform.position = new Vector3(-290.69f, 0.51f, -93.17f);
            vihecal.transform.rotation = Quaternion.Euler(0.0050658f, 90.58002f, 0.0906566f);
        }
        else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position10)
        {
            path10.gameObject.SetActive(true);
            Debug.Log("level 10 :");
            enemyCar10.GetComponent<splineMove>().pathContainer = path10;
            LevelManager2.Instance.Time = 360;
            enemyCar10.transform.position = pos10.transform.position;
            enemyCar10.GetComponent<splineMove>().speed = 30f;
            enemyCar10.SetActive(true);
			currentEnemy = enemyCar10;
            vihecal.transform.position = new Vector3(-523.29f, 0.62f, 330.22f);
            vihecal.transform.rotation = Quaternion.Euler(359.7782f, 180.48f, 359.4659f);
        }
    }

    /// <summary>
    /// Unlike paused, this leaves Time.timeScale and the car controller unchanged, so the game
    /// keeps running behind the Pause object.
    /// </summary>
    public void pausee()
    {
        Pause.SetActive(true);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        waypoint.SetActive(false);
    }

    /// <summary>
    /// Runs after every Awake and clears CarChase.hit so a catch from an earlier scene cannot stop
    /// this countdown. timer briefly takes TotalSeconds, but the current level's Time replaces it,
    /// so the level data sets the countdown.
    /// </summary>
    void Start()
    {
        CarChase.hit = false;
        timer = TotalSeconds; // Give time for each Leve;
        Time.timeScale = 1;
        timer = LevelManager.Instance.currentLevel.Time;
    }
    /// <summary>
    /// Time scale 0 makes Time.deltaTime 0, so the countdown in Update stops falling while the
    /// dialog is open; Resume undoes each of these steps.
    /// </summary>
    public void paused()
    {
        vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
        pauseDialog.SetActive(true);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        waypoint.SetActive(false);
        Time.timeScale = 0;
    }

    public void Resume()
    {
        vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        Time.timeScale = 1;
        sound1.SetActive(true);
        sound2.SetActive(true);
        sound3.SetActive(true);
        waypoint.SetActive(true);

        pauseDialog.SetActive(false);
    }

    /// <summary>
    /// Saves the mode so the next Awake applies it, and restores time scale 1 because Setting froze
    /// it, with the sounds and route marker that the pause hid.
    /// </summary>
    public void Steering()
    {
        PlayerPrefs.SetInt("setting", 2);
        setting.SetActive(false);
        vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
        vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
        vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        Time.timeScale = 1;
        sound1.SetActive(true);
        sound2.SetActive(true);
        sound3.SetActive(true);
        waypoint.SetActive(true);
    }

    /// <summary>
    /// Same steps as Steering, saving setting 1 and turning on accelerometer steering.
    /// </summary>
    public void Accelerometer()
    {
        PlayerPrefs.SetInt("setting", 1);
        setting.SetActive(false);
        vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
        vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
        vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        Time.timeScale = 1;
        sound1.SetActive(true);
        sound2.SetActive(true);
        sound3.SetActive(true);
        waypoint.SetActive(true);
    }
    /// <summary>
    /// Same steps again, saving setting 0 and leaving both steering flags off.
    /// </summary>
    public void LeftRight()
    {
        PlayerPrefs.SetInt("setting", 0);
        setting.SetActive(false);
        vihecal.GetComponent<RCCCarControllerV2>().enabled = true;
        vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
        vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
        vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        Time.timeScale = 1;
        sound1.SetActive(true);
        sound2.SetActive(true);
        sound3.SetActive(true);
        waypoint.SetActive(true);
    }

    /// <summary>
    /// Time.timeScale carries over into the next scene, so each scene-loading button sets it to 1
    /// first. Restart loads build index 2, MainMenu and Exit index 0, Next index 1.
    /// </summary>
    public void Restart()
    {
        Time.timeScale = 1;
        Application.LoadLevel(2);
    }

    public void MainMenu()
    {
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Hides the pause dialog and keeps time frozen; Steering, Accelerometer or LeftRight closes
    /// the panel and restores time.
    /// </summary>
    public void Setting()
    {
        pauseDialog.SetActive(false);
        setting.SetActive(true);
        Time.timeScale = 0;
    }

    public void Exit()
    {
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }

    public void Next()
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }

    /// <summary>
    /// The countdown falls by scaled frame time unless isFinishedLevel is set, and is shown only
    /// while Timer is called. Once CarChase.hit turns true, stopTimer stays set, so the display
    /// stops and the loss dialog can no longer open, though timer itself keeps falling.
    /// </summary>
    void Update()
    {

        if ( !isFinishedLevel )
        {
            timer -= Time.deltaTime;
            TotalSeconds = (int)timer;
        }
        if ( !isComplete && !stopTimer )
        {
            Timer();
        }

        // This check follows Timer, so in the frame in which hit becomes true Timer still runs
        // once.
        if ( CarChase.hit )
        {
            stopTimer = true;
        }
    }

    /// <summary>
    /// Update still runs at time scale 0 with deltaTime 0, so timer stays at or below zero and
    /// Timer calls this again every frame; the repeated calls set the same states.
    /// </summary>
    public void ShowLossDialog()
    {
        vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
        left.SetActive(false);
        right.SetActive(false);
        up.SetActive(false);
        down.SetActive(false);
        loseDialog.SetActive(true);
        pauseBtn.SetActive(false);
        sound1.SetActive(false);
        sound2.SetActive(false);
        sound3.SetActive(false);
        pauseBtn.SetActive(false);
        Time.timeScale = 0f;
        waypoint.SetActive(false);
    }
    /// <summary>
    /// Adds 500 to YourTotalScore and raises OpenLevels by one, like CarChase.DisplayTotalScore but
    /// without the per-environment counters.
    /// </summary>
    void Succes()
    {
        Debug.Log("Succes");
        int totalScore = PlayerPrefs.GetInt("YourTotalScore");
        totalScore += 500;
        PlayerPrefs.SetInt("YourTotalScore", totalScore); // Update the Total score
        if (PlayerPrefs.GetInt("OpenLevels") == 0) // Unlock Levels
        {
            PlayerPrefs.SetInt("OpenLevels", 1);
        }
        else
        {
            PlayerPrefs.SetInt("OpenLevels", PlayerPrefs.GetInt("OpenLevels") + 1);
        }
    }

    /// <summary>
    /// Example: 75.4 seconds gives min 1, sec 15 and shows "01:15". Seconds under ten show as
    /// "01 : 05" or "00 : 07". The {0:00} format has no effect on strings, so padding comes from
    /// the prefixes.
    /// </summary>
    void Timer()
    {
        // Zero itself counts as time up; a remaining 0.4 s still passes this test and shows 00 :
        // 00.
        if ( timer > 0 )
        {
            // The cast applies before the division, so the time is truncated first: 75.9 gives 75,
            // then min 1 and sec 15.
            min = (int)timer / 60;
            sec = (int)timer % 60;
            minsString = string.Empty + min;
            secString = string.Empty + sec;
            if ( sec < 10 )
            {
                secString = "0" + secString;
                Debug.Log("Time is :" + secString);
            }
            if ( min < 10 )
            {
                minsString = "0" + minsString;
            }
            if ( sec < 10 )
            {
                timeText.text = minsString + " : " + secString;
            }
            else
            {
                timeText.text = string.Format("{0:00}:{1:00}", minsString, secString);
            }
        }
        else
        {
            vihecal.GetComponent<RCCCarControllerV2>().enabled = false;
            ShowLossDialog();
        }
    }
}
