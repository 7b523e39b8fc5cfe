/*
 * Blinks the loading image between two colours every 0.1 s for as long as the object lives. When
 * LevelSelection is set, it also loads build index 2 after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingControllerScript : MonoBehaviour
{
	public Image LoadingText;
    
	void Start()
	{
	   if(GameConstant.LevelSelection)
	   {		
		 StartCoroutine(GamePlay());	   
	   }
	   StartCoroutine(BlinkText());
	}
	
	IEnumerator GamePlay()
	{
		 // The flag is cleared first so a later start of this screen does not trigger another
		 // load.
		 GameConstant.LevelSelection=false;		
         yield return new WaitForSeconds(3);          
         Application.LoadLevel(2);  			
	}

    public IEnumerator BlinkText()
    {
        while (true)
        {
            LoadingText.GetComponent<Image>().color = new Color32(255, 255, 225, 255);
            yield return new WaitForSeconds(0.1f);
            LoadingText.GetComponent<Image>().color = new Color32(255, 1, 1, 255);
            yield return new WaitForSeconds(0.1f);
        }
    }
}
