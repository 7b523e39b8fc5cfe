/*
 * Runs a car-browser screen. Start loads the stored player car stats into the labels. OnNext and
 * OnPrevious step the shared static GameConstant.CarMaterial index, set the lock, buy and select
 * widgets from the stored per-car unlock flags, and spawn a particle effect at the target car;
 * after half a second a coroutine swaps which vehicle object is visible. CarISLOCKED and
 * CarISUNLOCKED set the static runnable flag that OnGarageClick checks. onBuy picks a price from
 * the selectedcar counter, which moves in step with CarMaterial, and deducts the price from the
 * stored coins.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarSelectionControllerScript : MonoBehaviour
{

	public GameObject MainMenu;
	public GameObject CarSelection;
	public GameObject CameraScript;
	public GameObject SoundManager;
	public GameObject WayPointVehicles;
	public GameObject MenuVehicles;
	/// <summary>
	/// Static, so every instance of this script shares it; false while a locked car is shown, which
	/// makes OnGarageClick ignore the click.
	/// </summary>
	public static bool runnable = true;
	public GameObject CarParticles;
	/// <summary>
	/// Holds the particle instance spawned by the latest OnNext or OnPrevious so that the delay
	/// coroutine can destroy it.
	/// </summary>
	private GameObject destroyCarParticles;
	public GameObject GameModeSelection;

	// player Stats........................
	public Text BoostText;
	public Text SpeedText;
	public Text EngineTorque;
	public Text Brake;
	public Text Nitrous;
	public Text Coins;
	public GameObject Next;
	public GameObject Previous;
	public GameObject GaragePanel;
	/// <summary>
	/// Indexed by GameConstant.CarMaterial, so index 0 is the always-unlocked car and indices 1 to
	/// 4 match the Car1 to Car4 unlock keys.
	/// </summary>
	public GameObject[] vehicles;
	public GameObject Lock;
	public GameObject Buy;
	public GameObject LockedDialog;
	public Text CarPrice;
	/// <summary>
	/// Starts at 0 and is incremented or decremented together with CarMaterial; onBuy switches on
	/// this value, not on CarMaterial.
	/// </summary>
	public int selectedcar = 0;
	public GameObject AlertCoins;
	public GameObject Select;
	private int CurrentCar;

	// Use this for initialization
	void Start()
	{
		// Converts the zero-based browser index into a one-based car number, e.g. CarMaterial 0
		// gives carNo 1.
		GameConstant.carNo = GameConstant.CarMaterial + 1;
		Buy.SetActive(false);
		Previous.SetActive(false);
		// Stats must be loaded from PlayerPrefs before the labels below read the static fields; a
		// stat whose key was never stored shows as 0.
		GameConstant.PlayerCarProperties.GetCarProperties();
		BoostText.text = GameConstant.PlayerCarProperties.Boost.ToString();
		SpeedText.text = GameConstant.PlayerCarProperties.TopSpeed.ToString();
		EngineTorque.text = GameConstant.PlayerCarProperties.EngineTorque.ToString();
		Brake.text = GameConstant.PlayerCarProperties.Brake.ToString();
		Nitrous.text = GameConstant.PlayerCarProperties.Nitrous.ToString();
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("SS");
	}

	public void Start_Btn()
	{
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		GameModeSelection.SetActive(true);
		CarSelection.SetActive(false);
		MenuVehicles.SetActive(false);
	}

	public void Back_Btn_Onclick()
	{
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		StartCoroutine(Back_Btn_delay());
	}

	/// <summary>
	/// Waits one second after the click sound, then shows the main menu, turns off the menu camera
	/// component, puts the camera at a fixed pose and shows the waypoint vehicles instead of the
	/// menu vehicles.
	/// </summary>
	IEnumerator Back_Btn_delay()
	{
		yield return new WaitForSeconds(1f);
		MainMenu.SetActive(true);
		CarSelection.SetActive(false);
		CameraScript.GetComponent<RGSK.MenuCamera>().enabled = false;
		CameraScript.transform.position = new Vector3(-171.6f, 45.8f, -151.4f);
		CameraScript.transform.rotation = Quaternion.Euler(0f, 130.603f, 0f);
		MenuVehicles.SetActive(false);
		WayPointVehicles.SetActive(true);
	}

	public void OnNext()
	{
		// Both counters move before the switch, so each case describes the car being moved to.
		GameConstant.CarMaterial++;
		selectedcar++;
		switch (GameConstant.CarMaterial)
		{
			// Index 0 has no unlock key and is always treated as owned.
			case 0:
				CarISUNLOCKED();
				break;
			case 1:
				// PlayerPrefs.GetInt returns 0 for a key that was never written, so a car that was
				// never bought reads as locked and its price from carsprice is shown.
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car1) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[0].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car2) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[1].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car3) == 0)
				{
					selectedcar = 3;
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[2].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car4) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[3].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
		}

		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

		// The index was already advanced, so the effect appears at the incoming car.
		destroyCarParticles = Instantiate(CarParticles, vehicles[GameConstant.CarMaterial].transform.position, Quaternion.identity);
		// Hiding both arrows means no other step can start until NextDelay has swapped the cars
		// and restored them.
		Next.SetActive(false);
		Previous.SetActive(false);

		StartCoroutine(NextDelay());
	}

	/// <summary>
	/// Relies on CarMaterial staying unchanged during the half-second wait, which the hidden arrows
	/// ensure; it hides the car at CarMaterial - 1 and shows the car at CarMaterial.
	/// </summary>
	IEnumerator NextDelay()
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(destroyCarParticles);
		vehicles[(GameConstant.CarMaterial - 1)].SetActive(false);
		vehicles[GameConstant.CarMaterial].SetActive(true);
		Next.SetActive(true);
		Previous.SetActive(true);

		// With TotalMaterial 5 the last car is index 4, and 5 - 4 = 1 hides Next.
		if ((GameConstant.TotalMaterial - GameConstant.CarMaterial) == 1)
		{
			Debug.Log("here");
			Next.SetActive(false);
		}


		if (!Previous.activeInHierarchy && GameConstant.CarMaterial > 0)
		{
			Previous.SetActive(true);
		}
	}

	public void CarISLOCKED()
	{
		Lock.SetActive(true);
		Buy.SetActive(true);
		runnable = false;
		Select.SetActive(false);
	}

	public void CarISUNLOCKED()
	{
		runnable = true;
		Buy.SetActive(false);
		Select.SetActive(true);
		Lock.SetActive(false);
	}

	/// <summary>
	/// Mirrors OnNext in the other direction; the arrows stay hidden until PreviousCarDelay runs.
	/// </summary>
	public void OnPrevious()
	{
		GameConstant.CarMaterial--;
		selectedcar--;
		switch (GameConstant.CarMaterial)
		{
			case 0:
				CarISUNLOCKED();
				break;
			case 1:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car1) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[0].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car2) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[1].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car3) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[2].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt(GameConstant.Tags.Car4) == 0)
				{
					CarISLOCKED();
					CarPrice.text = GameConstant.Tags.carsprice[3].ToString();
				}
				else
				{
					CarISUNLOCKED();
				}
				break;
		}

		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

		destroyCarParticles = Instantiate(CarParticles, vehicles[GameConstant.CarMaterial].transform.position, Quaternion.identity);
		Previous.SetActive(false);
		Next.SetActive(false);

		StartCoroutine(PreviousCarDelay());
	}

	/// <summary>
	/// Hides the car that was left, at CarMaterial + 1, and shows the new one; at index 0 Previous
	/// stays hidden.
	/// </summary>
	IEnumerator PreviousCarDelay()
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(destroyCarParticles);
		vehicles[(GameConstant.CarMaterial + 1)].SetActive(false);
		vehicles[GameConstant.CarMaterial].SetActive(true);
		Previous.SetActive(true);
		Next.SetActive(true);

		if (GameConstant.CarMaterial == 0)
		{
			Previous.SetActive(false);
		}

		// Next comes back while cars remain to the right, e.g. with TotalMaterial 5 and
		// CarMaterial 3, 5 - 3 = 2 > 1.
		if ((GameConstant.TotalMaterial - GameConstant.CarMaterial) > 1)
		{
			Next.SetActive(true);
		}
	}

	/// <summary>
	/// The click sound plays either way, but the garage opens only when the car shown is unlocked.
	/// </summary>
	public void OnGarageClick()
	{
		Debug.Log(runnable);
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		if (runnable)
		{
			CarSelection.SetActive(false);
			GaragePanel.SetActive(true);
		}
	}

	public void OnAlertOkay()
	{
		LockedDialog.SetActive(false);
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
	}

	public void onBuy()
	{
		SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		// GetCoins runs DefaultPlayerProperties, which refills carsprice and reloads Coins from
		// PlayerPrefs, so the checks below use filled prices and the stored balance.
		GameConstant.PlayerProperties.GetCoins();

		// Cases 1 to 4 use carsprice[selectedcar - 1] and the matching Car key; a value of 0
		// matches no case, so nothing is bought or changed.
		switch (selectedcar)
		{
			case 1:
				// The price may equal the balance, e.g. 500 coins buys the car priced 500 and
				// leaves 0.
				if (GameConstant.Tags.carsprice[0] <= GameConstant.PlayerProperties.Coins)
				{
					GameConstant.PlayerProperties.Coins -= GameConstant.Tags.carsprice[0];
					// Stores the unlock flag as 1 so that later visits to this car take the
					// unlocked branch; the PlayerPrefs.Save inside SavePlayerProperties flushes
					// this key together with the coins.
					PlayerPrefs.SetInt(GameConstant.Tags.Car1, 1);
					CarISUNLOCKED();
					CarPrice.text = string.Empty;
					GameConstant.PlayerProperties.SavePlayerProperties();
				}
				else
				{
					// Not enough coins: both alert objects are shown, and OnAlertErrorOkay hides
					// them again.
					AlertCoins.SetActive(true);
					LockedDialog.SetActive(true);
				}
				break;
			case 2:
				if (GameConstant.Tags.carsprice[1] <= GameConstant.PlayerProperties.Coins)
				{
					GameConstant.PlayerProperties.Coins -= GameConstant.Tags.carsprice[1];
					PlayerPrefs.SetInt(GameConstant.Tags.Car2, 1);
					CarISUNLOCKED();
					GameConstant.PlayerProperties.SavePlayerProperties();
					CarPrice.text = string.Empty;
				}
				else
				{
					AlertCoins.SetActive(true);
					LockedDialog.SetActive(true);
				}
				break;
			case 3:
				if (GameConstant.Tags.carsprice[2] <= GameConstant.PlayerProperties.Coins)
				{
					GameConstant.PlayerProperties.Coins -= GameConstant.Tags.carsprice[2];
					PlayerPrefs.SetInt(GameConstant.Tags.Car3, 1);
					CarISUNLOCKED();
					GameConstant.PlayerProperties.SavePlayerProperties();
					CarPrice.text = string.Empty;
				}
				else
				{
					AlertCoins.SetActive(true);
					LockedDialog.SetActive(true);
				}
				break;
			case 4:
				if (GameConstant.Tags.carsprice[3] <= GameConstant.PlayerProperties.Coins)
				{
					GameConstant.PlayerProperties.Coins -= GameConstant.Tags.carsprice[3];
					PlayerPrefs.SetInt(GameConstant.Tags.Car4, 1);
					GameConstant.PlayerProperties.SavePlayerProperties();
					CarPrice.text = string.Empty;
					CarISUNLOCKED();
				}
				else
				{
					AlertCoins.SetActive(true);
					LockedDialog.SetActive(true);
				}
				break;
		}

		// GetCoins reloads Coins from PlayerPrefs, so after a purchase the label shows the balance
		// that was just saved.
		Coins.text = GameConstant.PlayerProperties.GetCoins();
	}

	public void OnAlertErrorOkay()
	{
		AlertCoins.SetActive(false);
		LockedDialog.SetActive(false);
	}
}
