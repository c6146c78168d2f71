/*
 * Plays out the capture once a "Player" tagged object hits this car. The handler slows time, swaps
 * the engine sounds for impact and caught sounds, tips the car over and halts its spline movement,
 * then shows the scene object for the current level position and starts the arrest animations.
 * After five game seconds it restores time, stores the reward in PlayerPrefs and shows the End
 * screen. The static hit flag is shared: CustomController reads it to stop its countdown, and both
 * classes clear it when a scene starts.
 */
using System.Collections;
using UnityEngine;

public class CarChase : MonoBehaviour
{
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it so a reloaded level can be
	/// caught again.
	/// </summary>
	public static bool hit = false;

	public GameObject ene1, ene2, ene3, ene4, ene5, ene6, ene7, ene8, ene9, ene10;
	public GameObject carsound1, carsound2, carsound3, impactsound, caughtsound;
	public GameObject ChaseCar1, carN, policeMan, criminal, End, Ani, waypont, btnPause;

	public float smooth = 2.0F;
	public float tiltAngle = 30.0F;
	private int level;
	private int RNDLevel;

	/// <summary>
	/// Unity runs an IEnumerator collision handler as a coroutine, so the waits below hold up only
	/// this handler. Only "Player" tagged objects count, and only the first catch.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision)
	{
		Debug.Log("Car Collision");
		if (collision.gameObject.tag == "Player" && !hit)
		{
			Time.timeScale = .8f;
			carsound1.SetActive(false);
			carsound2.SetActive(false);
			carsound3.SetActive(false);
			impactsound.SetActive(true);
			waypont.SetActive(false);

			// Set before the first yield, so a second contact during the waits fails the !hit test
			// and cannot restart the sequence.
			hit = true;
			Debug.Log(hit);
			ChaseCar1.GetComponent<Waypoint>().enabled = false;
			Debug.Log("here");
			// Lifting by 1.4 units and adding 90 degrees of roll about z lays the car on its side;
			// a roll of 0 becomes 90.
			ChaseCar1.transform.position = new Vector3(ChaseCar1.transform.position.x, ChaseCar1.transform.position.y + 1.4f, ChaseCar1.transform.position.z);
			ChaseCar1.transform.rotation = Quaternion.Euler(ChaseCar1.transform.eulerAngles.x, ChaseCar1.transform.eulerAngles.y, ChaseCar1.transform.eulerAngles.z + 90f);
			ChaseCar1.GetComponent<SWS.splineMove>().speed = 0f;
			// WaitForSeconds counts scaled time, so at time scale 0.8 this 0.23 s wait takes about
			// 0.29 s of real time, and the 5 s wait below about 6.25 s.
			yield return new WaitForSeconds(0.23f);
			Ani.SetActive(true);
			caughtsound.SetActive(true);

            // Each test compares against a different position, so at most one ene object is shown;
            // any other position shows none.
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position1)
            {
                Debug.Log("car 1");
                ene1.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position2)
			{
				ene2.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position3)
            {
                ene3.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position4)
            {
                ene4.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position5)
            {
                ene5.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position6)
            {
                ene6.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position7)
            {
                ene7.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position8)
            {
                ene8.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position9)
            {
                ene9.SetActive(true);
            }
            if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position10)
            {
                ene10.SetActive(true);
            }
            btnPause.SetActive(false);
            criminal.GetComponent<Animator>().enabled = true;
			policeMan.GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(5f);

            Time.timeScale = 1f;
            DisplayTotalScore();
            End.SetActive(true);

            ChaseCar1.SetActive(false);
		}
	}
    private void DisplayTotalScore()
    {
        // PlayerPrefs.GetInt gives 0 for a missing key, so the first win takes the total from 0 to
        // 500.
        int totalScore = PlayerPrefs.GetInt("YourTotalScore");
        totalScore += 500;
        PlayerPrefs.SetInt("YourTotalScore", totalScore); // Update the Total score
        // Both branches leave OpenLevels one higher: 0 becomes 1, 3 becomes 4.
        if (PlayerPrefs.GetInt("OpenLevels") == 0) // Unlock Levels
        {
            PlayerPrefs.SetInt("OpenLevels", 1);
        }
        else
        {
            PlayerPrefs.SetInt("OpenLevels", PlayerPrefs.GetInt("OpenLevels") + 1);
        }
		// One win counter per environment: 0 counts in RNT, 1 in LNT, and any other value in SNT.
		if (PlayerPrefs.GetInt("Environment") == 0)
        {
            PlayerPrefs.SetInt("RNT", PlayerPrefs.GetInt("RNT") + 1);
        }
        else if (PlayerPrefs.GetInt("Environment") == 1)
        {
            PlayerPrefs.SetInt("LNT", PlayerPrefs.GetInt("LNT") + 1);
        }
        else
        {
            PlayerPrefs.SetInt("SNT", PlayerPrefs.GetInt("SNT") + 1);
        }
        
        
    }
    // Use this for initialization
    void Start()
	{
		hit = false;
	}

	// Update is called once per frame
	void Update()
	{

	}
}
