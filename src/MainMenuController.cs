using UnityEngine;

public class MainMenuController : MonoBehaviour {

    public GameObject ss;
	// Use this for initialization
	void Start () {
        // Starts the main menu track, keyed "MM" in SoundManagerScript.
        ss.GetComponent<SoundManagerScript>().SoundToPlay("MM");

	}
	
	
}
