/*
 * Gives RaceManager the player's car and display name, both picked by GameConstant.CarMaterial, so
 * that index must be valid in both vehicles and PlayerName.
 */
using UnityEngine;

public class PalyerVehicles : MonoBehaviour {



    public GameObject[] vehicles;
    public string[] PlayerName;
    // Use this for initialization
    void Start()
    {
        Debug.Log("Car Values: "+GameConstant.CarMaterial); 
        GetComponent<RGSK.RaceManager>().playerCar = vehicles[GameConstant.CarMaterial];
     	GetComponent<RGSK.RaceManager>().playerName = PlayerName[GameConstant.CarMaterial]+"  (Player)";
    }

   
}
