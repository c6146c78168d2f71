/*
 * Runs the area selection screen. The stored area's button is drawn at scale 0.53 and the others
 * at 0.47. The residential area is free, and the lakeside and skyscrapers areas cost coins taken
 * from "YourTotalScore". A click on a locked area records a price and an area code in fields and
 * opens a confirm panel; UnLock reads those fields, so it only makes sense after such a click.
 * Starting play copies the level chosen by "OpenLevels" into the LevelManager singleton and then
 * loads scene 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Area selection screen. The highlighted area is read from and written to the "Environment" key: 0
/// residential, 1 lakeside, 2 skyscrapers.
/// </summary>
public class LevelController : MonoBehaviour {

	public GameObject cost2500;
	public GameObject cost3500;
	public GameObject Loading;
	public GameObject setting;
	public GameObject GetFreeCoinsBg;
	public GameObject EnoughCoinsUnLockBg;
	public GameObject DoNotEnoughCoinsUnLockBg;
	public GameObject residentail;
	public GameObject skyscrapers;
	public GameObject lakeside;
	public GameObject LockSkyScrapers;
	public GameObject LockLakeSide;
	int levelsLenght = 0;
	/// <summary>
	/// price and environment carry the pending purchase from a lock click to UnLock. Here
	/// environment is 2 for lakeside and 1 for skyscrapers, which is not the "Environment" key's
	/// numbering.
	/// </summary>
	int price;
	int environment;
	/// <summary>
	/// GamePlay indexes this array by the stored "OpenLevels" value, so it needs more entries than
	/// any value that key holds when play starts.
	/// </summary>
	public LevelManager[] levels;
	public Text coins;
	public AudioClip OnButtonClick;
	public AudioSource audio;

	void Start () {
		// Any stored value other than 0 or 1 highlights skyscrapers.
		if(PlayerPrefs.GetInt("Environment")==0){
			residentail.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
			skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);

		}
		else if(PlayerPrefs.GetInt("Environment")==1){
			residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
			skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);

		}
		else{	
			lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);

		}
		// Unlock flags are 1 once bought and read as 0 when missing. The skyscrapers flag key is
		// spelled "SkyScapers" in every read and write here, so the spellings must stay matched.
		if(PlayerPrefs.GetInt("LakeSide")==1){
			LockLakeSide.SetActive(false);
		}
		if(PlayerPrefs.GetInt("SkyScapers")==1){
			LockSkyScrapers.SetActive(false);
		}
		// Values of 10 or more are replaced by a level from 5 to 8, because the int form of
		// Random.Range excludes its upper bound 9.
		if(PlayerPrefs.GetInt("OpenLevels")>=10){
			PlayerPrefs.SetInt("OpenLevels", UnityEngine.Random.Range(5,9));
		
		}
		levelsLenght = levels.Length;
	}

	void Update(){
		// Refreshed every frame, so a deduction made by UnLock shows at once.
		coins.text = ""+PlayerPrefs.GetInt("YourTotalScore");
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape loads the scene one build index below the current one.
			Application.LoadLevel(Application.loadedLevel -1);
		}
	}	

	public void Vehicle(){
		Application.LoadLevel(1);
	}

	public void GamePlay(){
		// The singleton is static, so these two values survive the scene load below and reach the
		// next scene.
		LevelManager.Instance.currentLevel = levels[PlayerPrefs.GetInt("OpenLevels")];
		LevelManager.Instance.LevelNumber = PlayerPrefs.GetInt("OpenLevels");
		Loading.SetActive(true);
		Application.LoadLevel(2);
	}

	public void Residential(){
		PlayerPrefs.SetInt("Environment",0);
		residentail.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
		skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
		lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
		// The one-second delay keeps the new highlight on screen before GamePlay shows the loading
		// panel and switches scenes.
		Invoke ("GamePlay",1f);
	}

	public void SkyScrapers(){
		// If locked, stages a 3500-coin purchase and opens the panel that matches the balance. If
		// unlocked, selects area 2 and starts play.
		if(PlayerPrefs.GetInt("SkyScapers")!=1){
			price = 3500;
			environment = 1;
			if(PlayerPrefs.GetInt("YourTotalScore")>=price){
				EnoughCoinsUnLockBg.SetActive(true);
				if(price==2500){
					cost2500.SetActive(true);
				}
				else{
					cost3500.SetActive(true);
				}
			}
			else{	
				DoNotEnoughCoinsUnLockBg.SetActive(true);
				if(price==2500){
					cost2500.SetActive(true);
				}
				else{
					cost3500.SetActive(true);
				}
			}
		}
		else{
			PlayerPrefs.SetInt("Environment",2);
			residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
			lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			Invoke ("GamePlay",1f);
		}
	}


	public void LakeSide(){
		// Same flow as SkyScrapers, but with 2500 coins and "Environment" 1 once unlocked.
		if(PlayerPrefs.GetInt("LakeSide")!=1){
			price = 2500;
			environment = 2;
			if(PlayerPrefs.GetInt("YourTotalScore")>=price){
				EnoughCoinsUnLockBg.SetActive(true);
				if(price==2500){
					cost2500.SetActive(true);
				}
				else{
					cost3500.SetActive(true);
				}
			}
			else{	
				DoNotEnoughCoinsUnLockBg.SetActive(true);
				if(price==2500){
					cost2500.SetActive(true);
				}
				else{
					cost3500.SetActive(true);
				}
			}
		}
		else{
			PlayerPrefs.SetInt("Environment",1);
			residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
			Invoke ("GamePlay",1f);
		}
	}


	public void Setting(){
		setting.SetActive(true);
	}


	public void Steering(){
		audio.PlayOneShot (OnButtonClick);
		PlayerPrefs.SetString("setting","Steering");
		// The control choice is stored as an int under "setting": 2 for steering, 1 for
		// accelerometer, 0 for left/right.
		PlayerPrefs.SetInt("setting",2);
		// FindWithTag only returns active objects, so this relies on the settings panel being open
		// when the button is pressed.
		GameObject.FindWithTag("Setting").SetActive(false);
	}

	public void Accelerometer(){
		audio.PlayOneShot (OnButtonClick);
		PlayerPrefs.SetInt("setting",1);
		GameObject.FindWithTag("Setting").SetActive(false);
	}

	public void LeftRight(){
		audio.PlayOneShot (OnButtonClick);
		PlayerPrefs.SetInt("setting",0);
		GameObject.FindWithTag("Setting").SetActive(false);
	}




	public void GetCoins(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(true);
	}

	public void GetFreeCoin(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(false);
	}

	public void UnLock(){
		audio.PlayOneShot (OnButtonClick);
		// Checks the balance against the staged price again before paying. Example: 4000 coins
		// spent on lakeside leaves 1500.
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			Debug.Log("you have enough Coins to buy this");
			PlayerPrefs.SetInt("YourTotalScore" , PlayerPrefs.GetInt("YourTotalScore")-price);
			// environment 2 unlocks lakeside and stores "Environment" 1; any other value unlocks
			// skyscrapers and stores 2.
			if(environment==2){
				PlayerPrefs.SetInt("LakeSide",1);
				PlayerPrefs.SetInt("Environment",1);
				LockLakeSide.SetActive(false);
				residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
				skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
				lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
			}
			else{
				PlayerPrefs.SetInt("SkyScapers",1);
				PlayerPrefs.SetInt("Environment",2);
				LockSkyScrapers.SetActive(false);
				residentail.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
				skyscrapers.GetComponent<RectTransform>().localScale = new Vector3(0.53f, 0.53f, 0.5f);
				lakeside.GetComponent<RectTransform>().localScale = new Vector3(0.47f, 0.47f, 0.5f);
			}
			// Written under the lowercase "environment" key, which is separate from "Environment"
			// and uses this class's numbering of 2 for lakeside and 1 for skyscrapers.
			PlayerPrefs.SetInt("environment",environment);
			EnoughCoinsUnLockBg.SetActive(false);
			cost2500.SetActive(false);
			cost3500.SetActive(false);
		}
		else{
			Debug.Log("you have not enough Coins");
			// Without enough coins the panels are only closed; nothing is deducted or unlocked.
			DoNotEnoughCoinsUnLockBg.SetActive(false);
			EnoughCoinsUnLockBg.SetActive(false);
			cost2500.SetActive(false);
			cost3500.SetActive(false);
		}
	}

	/// <summary>
	/// Closes every popup and both cost badges without touching stored values.
	/// </summary>
	public void Cross(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(false);
		EnoughCoinsUnLockBg.SetActive(false);
		DoNotEnoughCoinsUnLockBg.SetActive(false);
		cost2500.SetActive(false);
		cost3500.SetActive(false);
	}


	/// <summary>
	/// Stages the lakeside purchase straight from its lock icon, without the unlocked check that
	/// LakeSide makes.
	/// </summary>
	public void ClickOnLakeSideLock(){
		audio.PlayOneShot (OnButtonClick);
		price = 2500;
		environment = 2;
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			EnoughCoinsUnLockBg.SetActive(true);
			if(price==2500){
				cost2500.SetActive(true);
			}
			else{
				cost3500.SetActive(true);
			}
		}
		else{	
			DoNotEnoughCoinsUnLockBg.SetActive(true);
			if(price==2500){
				cost2500.SetActive(true);
			}
			else{
				cost3500.SetActive(true);
			}
		}	
	}
	public void ClickOnSkyScrapersLock(){
		audio.PlayOneShot (OnButtonClick);
		price = 3500;
		environment = 1;
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			EnoughCoinsUnLockBg.SetActive(true);
			if(price==2500){
				cost2500.SetActive(true);
			}
			else{
				cost3500.SetActive(true);
			}
		}
		else{	
			DoNotEnoughCoinsUnLockBg.SetActive(true);
			if(price==2500){
				cost2500.SetActive(true);
			}
			else{
				cost3500.SetActive(true);
			}
		}
	}
}
