/*
 * Plays this object's AudioSource each time a collider tagged Rings enters its trigger; the source
 * is fetched once in Start.
 */
using UnityEngine;

public class MainMenuBuggySound : MonoBehaviour {
    private AudioSource audioSource;
    public AudioClip buggySound;



    // Use this for initialization
    void Start () {

               audioSource = GetComponent<AudioSource>();
       
	
	}
	
    private void OnTriggerEnter(Collider other)
    {


        if(other.gameObject.tag=="Rings")
        {

            audioSource.Play();
        }

    }

	
}
