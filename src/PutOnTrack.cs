/*
 * Sets up one chase level when the scene starts and provides scene-change handlers for UI buttons.
 * Start calls LevelSelection, which reads the saved Level number. For the matching case it shows
 * that level's path and arrow, hands the path to the enemy car's splineMove with a speed, and puts
 * the enemy on its anchor. It then places the player Car with a fixed rotation and a starting
 * velocity. Each case also writes a countdown into the shared LevelManager2 Time, which TimeScript
 * counts down.
 */
using System.Collections.Generic;
using UnityEngine;
using SWS;
using DG.Tweening;
public class PutOnTrack : MonoBehaviour
{

    /// <summary>
    /// Scene anchors for levels 1 to 10. Each case puts that level's enemy car on its anchor and
    /// mostly derives the player Car's start from it.
    /// </summary>
    public GameObject pos1, pos2, pos3, pos4, pos5, pos6, pos7, pos8, pos9, pos10;
    /// <summary>
    /// Each enemy car is paired with an arrow object that the same level case activates alongside
    /// it.
    /// </summary>
    public GameObject enemyCar1, arrow1;
    public GameObject enemyCar2, arrow2;
    public GameObject enemyCar3, arrow3;
    public GameObject enemyCar4, arrow4;
    public GameObject enemyCar5, arrow5;
    public GameObject enemyCar6, arrow6;
    public GameObject enemyCar7, arrow7;
    public GameObject enemyCar8, arrow8;
    public GameObject enemyCar9, arrow9;
    public GameObject enemyCar10, arrow10;
    public GameObject Car, path2, Cam;
    /// <summary>
    /// Paths for levels 1 to 10. path2nd is the level 2 path. It is separate from the path2
    /// GameObject above, which only supplies a height for the level 2 player start.
    /// </summary>
    public PathManager path1, path2nd, path3, path4, path5, path6, path7, path8, path9, path10;
    public List<GameObject> Enemies;
    public GameObject btn;
    /// <summary>
    /// The layout is applied once, at scene start. Changing the saved Level later has no effect
    /// until a scene load runs Start again.
    /// </summary>
    private void Start()
    {
        LevelSelection();

    }

    /// <summary>
    /// Loads the scene named SCene2, the same scene ButtonClick2 loads.
    /// </summary>
    public void BtnNextLevel()
    {
        
        Application.LoadLevel("SCene2");

    }

    public void ButtonClick2()
    {
     
        Application.LoadLevel("SCene2");
    }


    public void BtnLevelSelection()
    {
      
        Application.LoadLevel("Levelselection");
    }


    public void ButtonMainMenu()
    {
    
        Application.LoadLevel("Main Menu");
    }


    /// <summary>
    /// Reloads the active scene by its build index. That runs Start, and so LevelSelection, again
    /// with the same saved Level.
    /// </summary>
    public void ButtonClick()
    {
       
        Application.LoadLevel(Application.loadedLevel);
    }

    public void LevelSelection()
    {

        // GetInt returns 0 for a key never saved. 0 matches no case, as does any value above 15,
        // so nothing is activated and the timer keeps its previous value.
        int level = PlayerPrefs.GetInt("Level");
        // Levels 11 to 15 reuse the layouts of levels 1 to 5 and differ only in how the timer is
        // set.
        if (level==1 || level==11)
        {
            
            enemyCar1.SetActive(true);
            enemyCar1.GetComponent<splineMove>().moveToPath = true;
            // A replay level does not reset the timer. The static singleton keeps its value across
            // scene loads, so 30 seconds are added to whatever was left: 4.5 remaining becomes
            // 34.5.
            if (level==11)
            {
                LevelManager2.Instance.Time += 30;

            }
                else
            {
                // First-play timers for levels 1 to 5 are 30, 50, 30, 40 and 30 seconds.
                LevelManager2.Instance.Time = 30;
            }
           
            Debug.Log("level 1 :");
            enemyCar1.transform.position = pos1.transform.position;
            path1.gameObject.SetActive(true);
            enemyCar1.GetComponent<splineMove>().pathContainer = path1;
            // Enemy speeds never drop as levels rise: 13, 16, 17, 19, 20, 20, 23, 23, 23 and 25.
            enemyCar1.GetComponent<splineMove>().speed = 13;
            enemyCar1.GetComponent<splineMove>().moveToPath = true;
            arrow1.SetActive(true);
            // The player starts 5 units back on X and Z from the enemy anchor and faces about 90
            // degrees on Y.
            Car.transform.position = new Vector3(pos1.transform.position.x - 5, pos1.transform.position.y, pos1.transform.position.z - 5);
            Car.transform.rotation = Quaternion.Euler(1.32988f, 90.2f, 0.9559449f);
            // Velocity is set after the move, so the Car begins the level already rolling, here at
            // 5 along world X.
            Car.GetComponent<Rigidbody>().velocity = new Vector3(5, 0, 0);
        }
        

        if (level == 2 || level == 12)
        {
            if(level==12)
            {
                LevelManager2.Instance.Time += 30;

            }
                else
            {
                LevelManager2.Instance.Time = 50;
            }
            
            Debug.Log("level 2 :");
            path2nd.gameObject.SetActive(true);
            enemyCar2.GetComponent<splineMove>().pathContainer = path2nd;
            enemyCar2.transform.position = pos2.transform.position;
            enemyCar2.GetComponent<splineMove>().speed = 16;
            enemyCar2.SetActive(true);
            arrow2.SetActive(true);
            // Level 2 puts the Car at fixed X and Z, taking only the height from the path2 object.
            Car.transform.position = new Vector3(-242.93f, path2.transform.position.y, 50.65f);
            Car.transform.rotation = Quaternion.Euler(0,19.47f,0);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(2, 0, 3);

        }

        if (level == 3 || level == 13)
        {
            if(level==13)
            {
                LevelManager2.Instance.Time += 30;

            }
                else
            {
                LevelManager2.Instance.Time = 30;
            }
           path3.gameObject.SetActive(true);
            Debug.Log("level 3 :");
            enemyCar3.GetComponent<splineMove>().pathContainer = path3;
            enemyCar3.transform.position = pos3.transform.position;
            enemyCar3.GetComponent<splineMove>().speed = 17;
            enemyCar3.SetActive(true);
            arrow3.SetActive(true);
            // Level 3 starts the Car 20 units toward -X and 10 toward +Z from the anchor, turned
            // about 180 degrees and moving along -Z.
            Car.transform.position = new Vector3(pos3.transform.position.x - 20, pos3.transform.position.y, pos3.transform.position.z+10);
            Car.transform.rotation = Quaternion.Euler(0.9591014f, 180.27f, 359.98f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -10);
        }

        if (level == 4 || level == 14)
        {
            if (level==14)
            {
                LevelManager2.Instance.Time += 30;

            }
                else
            {
                LevelManager2.Instance.Time = 40;
            }
            path4.gameObject.SetActive(true);
            Debug.Log("level 4 :");
            enemyCar4.GetComponent<splineMove>().pathContainer = path4;
            enemyCar4.transform.position = pos4.transform.position;
            enemyCar4.GetComponent<splineMove>().speed = 19;
            enemyCar4.SetActive(true);
            arrow4.SetActive(true);
            Car.transform.position = new Vector3(pos4.transform.position.x - 5, pos4.transform.position.y, pos4.transform.position.z - 20);
            Car.transform.rotation = Quaternion.Euler(0.9591014f, 0.27f, 359.98f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
            // Levels 4, 5 and 7 also move Cam to 10 units directly above the Car's new position.
            // The other levels leave Cam where it was.
            Cam.transform.position = new Vector3(Car.transform.position.x, Car.transform.position.y + 10, Car.transform.position.z);
        }

        if (level == 5 || level == 15)
        {
            if (level == 15)
            {
                LevelManager2.Instance.Time += 30;

            }
                else
            {
                LevelManager2.Instance.Time = 30;
            }
            path5.gameObject.SetActive(true);
            Debug.Log("level 5 :");
            enemyCar5.GetComponent<splineMove>().pathContainer = path5;
            enemyCar5.transform.position = pos5.transform.position;
            enemyCar5.GetComponent<splineMove>().speed = 20;
            enemyCar5.SetActive(true);
            arrow5.SetActive(true);
            // Level 5 does not use pos5 for the player and places the Car at fixed world
            // coordinates.
            Car.transform.position = new Vector3( 38.6f, 9.9f, 222.8f);
            Car.transform.rotation = Quaternion.Euler(0.182606f, 90, 0.074f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(10, 0, 0);
            Cam.transform.position = new Vector3(Car.transform.position.x, Car.transform.position.y + 10, Car.transform.position.z);
        }
        // Levels 6 to 10 have no replay numbers, so they always set the timer outright: 60, 60,
        // 120, 120 and 360 seconds.
        if (level == 6)
        {
            path6.gameObject.SetActive(true);
            LevelManager2.Instance.Time = 60;
            Debug.Log("level 6 :");
            enemyCar6.GetComponent<splineMove>().pathContainer = path6;
            enemyCar6.transform.position = pos6.transform.position;
            enemyCar6.GetComponent<splineMove>().speed = 20;
            enemyCar6.SetActive(true);
            arrow6.SetActive(true);
            // The Car starts 10 units toward +X and 15 toward +Z from the anchor, turned about 269
            // degrees and moving along -X.
            Car.transform.position = new Vector3(pos6.transform.position.x + 10, pos6.transform.position.y, pos6.transform.position.z + 15);
            Car.transform.rotation = Quaternion.Euler(358.95215f, 268.73f, 359.8282f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(-8, 0, 0);
        }
        if (level == 7)
        {
            path7.gameObject.SetActive(true);
            Debug.Log("level 7 :");
            LevelManager2.Instance.Time=60;
            enemyCar7.GetComponent<splineMove>().pathContainer = path7;
            enemyCar7.transform.position = pos7.transform.position;
            enemyCar7.GetComponent<splineMove>().speed = 23;
            enemyCar7.SetActive(true);
            arrow7.SetActive(true);
            Car.transform.position = new Vector3(pos7.transform.position.x + 10, pos7.transform.position.y + 0, pos7.transform.position.z);
            Car.transform.rotation = Quaternion.Euler(0.2008287f, 178.85f, 0.2847f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -8);
            Cam.transform.position = new Vector3(Car.transform.position.x, Car.transform.position.y + 10, Car.transform.position.z);
        }

        if (level == 8)
        {
            path8.gameObject.SetActive(true);
            Debug.Log("level 8 :");
            LevelManager2.Instance.Time = 120;
            enemyCar8.GetComponent<splineMove>().pathContainer = path8;
            enemyCar8.transform.position = pos8.transform.position;
            enemyCar8.GetComponent<splineMove>().speed = 23;
            enemyCar8.SetActive(true);
            arrow8.SetActive(true);
            // Level 8 keeps the anchor's X and offsets only Z, by 10.
            Car.transform.position = new Vector3(pos8.transform.position.x, pos8.transform.position.y+0, pos8.transform.position.z + 10);
            Car.transform.rotation = Quaternion.Euler(359.6881f, 91.9f, 0.08560541f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(8, 0, 0);
        }
        if (level == 9)
        {
            path9.gameObject.SetActive(true);
            Debug.Log("level 9 :");
            LevelManager2.Instance.Time = 120;
            enemyCar9.GetComponent<splineMove>().pathContainer = path9;
            enemyCar9.transform.position = pos9.transform.position;
            enemyCar9.GetComponent<splineMove>().speed = 23;
            enemyCar9.SetActive(true);
            arrow9.SetActive(true);
            Car.transform.position = new Vector3(pos9.transform.position.x - 10, pos9.transform.position.y, pos9.transform.position.z - 5);
            Car.transform.rotation = Quaternion.Euler(0.2050658f, 93.58002f, 0.2906566f);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(8, 0, 0);
        }
        if (level == 10)
        {
            path10.gameObject.SetActive(true);
            Debug.Log("level 10 :");
            enemyCar10.GetComponent<splineMove>().pathContainer = path10;
            LevelManager2.Instance.Time = 360;
            enemyCar10.transform.position = pos10.transform.position;
            enemyCar10.GetComponent<splineMove>().speed =25;
            enemyCar10.SetActive(true);
            arrow10.SetActive(true);
            // Level 10 deactivates the Car while it is moved and rotated, then reactivates it
            // before setting its velocity.
            Car.SetActive(false);
            Car.transform.position = new Vector3(pos10.transform.position.x-18, pos10.transform.position.y, pos10.transform.position.z);
            Car.transform.rotation = Quaternion.Euler(359.7782f, 180.48f, 359.4659f);
            Car.SetActive(true);
            Car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -8);
        }
    }



    private void Update()
    {
    }
}
