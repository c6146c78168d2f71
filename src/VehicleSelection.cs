/*
 * Runs the vehicle selection screen. The vehicle stored under "vehicle" (0 van, 1 truck, 2 pickup
 * truck) is drawn at scale 1.2 and the others at 1.1. The van is free, and the truck and pickup
 * truck cost 5000 and 3000 coins taken from "YourTotalScore". A lock click stages a price and a
 * vehicle in fields for UnLock. Picking an owned vehicle loads scene 2 at once, and the settings
 * buttons store the control scheme under "setting".
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleSelection : MonoBehaviour {

	public GameObject cost5000;
	public GameObject cost3000;
	public GameObject setting;
	public GameObject GetFreeCoinsBg;
	public GameObject EnoughCoinsUnLockBg;
	public GameObject DoNotEnoughCoinsUnLockBg;
	public GameObject truck;
	public GameObject van;
	public GameObject pickuptruck;
	public GameObject LockTruck;
	public GameObject LockPickUpTruck;
	public Text coins;
	public Text UnLockText;
	public Text PriceText;
	/// <summary>
	/// Uses the same numbering as the "vehicle" key, so UnLock can store it directly as the
	/// selection.
	/// </summary>
	int vehicle;
	int price;
	public AudioClip OnButtonClick;
	public AudioSource audio;

	void Start () {
		// Any stored value other than 0 or 1 highlights the pickup truck.
		if(PlayerPrefs.GetInt("vehicle")==0){
			 van.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
			 truck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			 pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);

		}
		else if(PlayerPrefs.GetInt("vehicle")==1){
			 van.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			 truck.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
			 pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);

		}
		else{	
			 van.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			 truck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			 pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);

		}
		// Ownership flags are 1 once bought; a missing key reads as 0 and leaves the lock shown.
		if(PlayerPrefs.GetInt("Truck")==1){
			LockTruck.SetActive(false);
		}

		if(PlayerPrefs.GetInt("PickUpTruck")==1){
			LockPickUpTruck.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so the balance shown follows purchases.
		coins.text = ""+PlayerPrefs.GetInt("YourTotalScore");
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(Application.loadedLevel -1);
		}
	}

	public void Van(){
		PlayerPrefs.SetInt("vehicle",0);
		van.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
		truck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1.1f);
		pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
		// Loads scene 2 right away, without the delay used on the area screen.
		Application.LoadLevel(2);
	}

	public void Truck(){
		// If locked, stages a 5000-coin purchase and opens the panel that matches the balance. If
		// owned, selects vehicle 1 and loads scene 2.
		if((PlayerPrefs.GetInt("Truck")!=1)){
			price = 5000;
			vehicle = 1;
			if(PlayerPrefs.GetInt("YourTotalScore")>=price){
				EnoughCoinsUnLockBg.SetActive(true);
				if(price==5000){
					cost5000.SetActive(true);
				}
				else{
					cost3000.SetActive(true);
				}
			}
			else{	
				DoNotEnoughCoinsUnLockBg.SetActive(true);
				if(price==5000){
					cost5000.SetActive(true);
				}
				else{
					cost3000.SetActive(true);
				}
			}
		}
		else{
			PlayerPrefs.SetInt("vehicle",1);
			van.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			truck.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
			pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			Application.LoadLevel(2);
		}
	}

	public void PickUpTruck(){
		// Same flow as Truck, but with 3000 coins and vehicle 2.
		if((PlayerPrefs.GetInt("PickUpTruck")!=1)){
			price = 3000;
			vehicle = 2;
			if(PlayerPrefs.GetInt("YourTotalScore")>=price){
				EnoughCoinsUnLockBg.SetActive(true);
				if(price==5000){
					cost5000.SetActive(true);
				}
				else{
					cost3000.SetActive(true);
				}
			}
			else{	
				DoNotEnoughCoinsUnLockBg.SetActive(true);
				if(price==5000){
					cost5000.SetActive(true);
				}
				else{
					cost3000.SetActive(true);
				}
			}
		}
		else{
			PlayerPrefs.SetInt("vehicle",2);
			van.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			truck.GetComponent<RectTransform>().localScale = new Vector3(1.1f, 1.1f, 1f);
			pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.2f, 1.2f, 1f);
			Application.LoadLevel(2);
		}
	}

	public	void Next(){
		audio.PlayOneShot (OnButtonClick);
		Application.LoadLevel(2);
	}

	public void Back(){
		audio.PlayOneShot (OnButtonClick);
		// Back always goes to scene 0, while Escape in Update goes one build index back.
		Application.LoadLevel(0);
	}

	public void Setting(){
		audio.PlayOneShot (OnButtonClick);
		setting.SetActive(true);
	}

	public void GetCoins(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(true);
	}

	public void UnLock(){
		audio.PlayOneShot (OnButtonClick);
		// Relies on the price and vehicle left by the last lock click. Example: 6000 coins spent
		// on the truck leaves 1000 and sets "Truck" to 1.
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			Debug.Log("you have enough Coins to buy this");
			PlayerPrefs.SetInt("YourTotalScore" , PlayerPrefs.GetInt("YourTotalScore")-price);
			// vehicle 2 unlocks the pickup truck; any other value unlocks the truck.
			if(vehicle==2){
				PlayerPrefs.SetInt("PickUpTruck",1);
				LockPickUpTruck.SetActive(false);
				// The bought vehicle is enlarged to 1.3, 1.2, 1.3 and the others are reset to 1, a
				// different set of scales from the one Start uses.
				van.GetComponent<RectTransform>().localScale = new Vector3(1f,1f, 1f);
				truck.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
				pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1.3f, 1.2f, 1.3f);
			}
			else{
				PlayerPrefs.SetInt("Truck",1);
				LockTruck.SetActive(false);
				van.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
				truck.GetComponent<RectTransform>().localScale = new Vector3(1.3f, 1.2f, 1.3f);
				pickuptruck.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
			}
			// Buying also selects the vehicle, but the scene stays loaded until the player picks a
			// vehicle again or presses Next.
			PlayerPrefs.SetInt("vehicle",vehicle);
			EnoughCoinsUnLockBg.SetActive(false);
			cost5000.SetActive(false);
			cost3000.SetActive(false);
		}
		else{
			// Short of coins, the panels are closed and nothing is deducted.
			Debug.Log("you have not enough Coins");
			EnoughCoinsUnLockBg.SetActive(false);
			DoNotEnoughCoinsUnLockBg.SetActive(false);
			cost5000.SetActive(false);
			cost3000.SetActive(false);
		}
	}

	public void Cross(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(false);
		EnoughCoinsUnLockBg.SetActive(false);
		DoNotEnoughCoinsUnLockBg.SetActive(false);
		cost5000.SetActive(false);
		cost3000.SetActive(false);
	}

	/// <summary>
	/// The lock-icon handlers stage the purchase without checking whether the vehicle is already
	/// owned.
	/// </summary>
	public void ClickOnPickUpLock(){
		audio.PlayOneShot (OnButtonClick);
		price = 3000;
		vehicle = 2;
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			EnoughCoinsUnLockBg.SetActive(true);
			if(price==5000){
				cost5000.SetActive(true);
			}
			else{
				cost3000.SetActive(true);
			}
		}
		else{	
			DoNotEnoughCoinsUnLockBg.SetActive(true);
			if(price==5000){
				cost5000.SetActive(true);
			}
			else{
				cost3000.SetActive(true);
			}
		}		
	}
	public void ClickOnTruckLock(){
		audio.PlayOneShot (OnButtonClick);
		price = 5000;
		vehicle = 1;
		if(PlayerPrefs.GetInt("YourTotalScore")>=price){
			EnoughCoinsUnLockBg.SetActive(true);
			if(price==5000){
				cost5000.SetActive(true);
			}
			else{
				cost3000.SetActive(true);
			}
		}
		else{	
			DoNotEnoughCoinsUnLockBg.SetActive(true);
			if(price==5000){
				cost5000.SetActive(true);
			}
			else{
				cost3000.SetActive(true);
			}
		}
	}
	public void GetFreeCoin(){
		audio.PlayOneShot (OnButtonClick);
		GetFreeCoinsBg.SetActive(false);
	}

	public void Steering(){
		audio.PlayOneShot (OnButtonClick);
		// Control scheme under "setting": 2 for steering, 1 for accelerometer, 0 for left/right.
		// These handlers hide the panel through the setting field, not by tag.
		PlayerPrefs.SetInt("setting",2);
		setting.SetActive(false);
	}

	public void Accelerometer(){
		audio.PlayOneShot (OnButtonClick);
		PlayerPrefs.SetInt("setting",1);
		setting.SetActive(false);
	}

		public void LeftRight(){
		audio.PlayOneShot (OnButtonClick);
		PlayerPrefs.SetInt("setting",0);
		setting.SetActive(false);
	}
}
