/*
 * Handles the main menu buttons, each of which plays a click sound. Play requests an interstitial
 * and, after a short delay, swaps the main panel for car selection, enabling the menu camera and
 * vehicles. Exit opens a confirm dialog whose Yes quits. Rate and more-apps open links through
 * GameUtilities.
 */
using UnityEngine;
using System.Collections;
using RGSK;

public class MainMenuManagerScript : MonoBehaviour {


    public GameObject MainPanel;
    public GameObject CarSelection;
    public GameObject CameraScript;
    public GameObject WayPointVehicles;
    public GameObject Vehicles;
    public GameObject Exit_Dialog;
    public GameObject SoundManager;
	
	// Use this for initialization
	void Start () {
		
        // Resets the chosen car to index 0 each time the menu starts. PalyerVehicles later uses
        // this index to pick the player's car and name.
        GameConstant.CarMaterial = 0;
       
	}

    public void Main_Paly_BtnOnclick()
    {
       
        SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        AppodealManager.instance.showInterstitial();	
        StartCoroutine(Main_PalyBtn_Delay());
    }

    IEnumerator Main_PalyBtn_Delay()
    {		
        // The panel swap waits 0.3 s after the interstitial request.
        yield return new WaitForSeconds(.3f);
		MainPanel.SetActive(false);
        CarSelection.SetActive(true);
        CameraScript.GetComponent<RGSK.MenuCamera>().enabled = true;
        Vehicles.SetActive(true);       
        // The waypoint vehicles are turned off as the selectable Vehicles are turned on.
        WayPointVehicles.SetActive(false);
    }


    public void ApplicationExit()
    {
        SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Exit_Dialog.SetActive(true);
       AppodealManager.instance.showInterstitial();
    }

    public void ExitYesBtn()
    {

        SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Debug.Log("Quit");
       Application.Quit();
    }

    public void ExitNoBtn()
    {
       SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
       Exit_Dialog.SetActive(false);
    }
	
	
	 public void RateUs()
     {
        SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
	    GameUtilities.rateUsLink();
     }
	 
	 
	 public void MoreApps(string id)
     {
        SoundManager.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
	    GameUtilities.moreAppsLink();
     }
	
	

}
