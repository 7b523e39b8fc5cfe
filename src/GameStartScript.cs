/*
 * Handles button callbacks for this screen: most play a click through the SoundManagerScript on
 * SoundManagers, then show or hide the Loading or Alert panels or call AppodealManager methods.
 * Start hides the banner when the scene begins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;   
public class GameStartScript : MonoBehaviour
{
    /// <summary>
    /// Kill turns this on and leaves it on, while OnRestart hides it again after two seconds.
    /// </summary>
    public GameObject Loading;
    public GameObject Alert;
    public GameObject SoundManagers;

    // Use this for initialization
    void Start()
    {
        AppodealManager.instance.hideBanner();
    }
    public void onPause()
    {
        RGSK.SoundManager.instance.Button_Click();

        AppodealManager.instance.showInterstitial();
    }
    public void OnResume()
    {

        SoundManagers.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        
    }
    public void Kill()
    {
        SoundManagers.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Loading.SetActive(true);
        AppodealManager.instance.showBanner();

    }
    public void OnRestart()
    {
        SoundManagers.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        RGSK.SoundManager.instance.LoadingSound();
        Loading.SetActive(true);
        // Deactivating this GameObject within two seconds stops the coroutine and leaves Loading
        // visible.
        StartCoroutine(HideLoading());
    }


    public IEnumerator HideLoading()
    {
        // WaitForSeconds uses scaled time, so a Time.timeScale of zero keeps the panel up.
        yield return new WaitForSeconds(2);
        Loading.SetActive(false);
    }
    public void OnYes()
    {
        SoundManagers.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        GameConstant.SetIsRated();
        GameUtilities.rateUsLink();
        Alert.SetActive(false);
    }
    public void OnNo()
    {
        SoundManagers.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Alert.SetActive(false);
    }
}
