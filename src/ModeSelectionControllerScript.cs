/*
 * Runs the mode picker. GameConstant.ModeSelection holds the current mode from 1 to 3, and Next
 * and Back step through it, updating the preview sprite and hiding the arrow at either end. The
 * mode buttons jump straight to mode 1 or 3 and set GameLevel to 0 or 1. Select opens the gameplay
 * panel when GameLevel is 0 and the loading panel otherwise, setting LevelSelection so the loader
 * starts its scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelectionControllerScript : MonoBehaviour
{
    public GameObject GamePlay;
    public Sprite[] modeselectionimages;
    public GameObject MenuVehicles;
    public GameObject ModeView;
    public GameObject Next;
    public GameObject Back;
    public Sprite[] modeheader;
    public GameObject CarSelection;
    public GameObject ModeSelection;
    public GameObject modeheaderview;
    public Transform hover_Image;
    public GameObject Loading;
    public GameObject SM;
    public Text BoostText;
    public Text SpeedText;
    public Text EngineTorque;
    public Text Brake;
    public Text Nitrous;
	
    /// <summary>
    /// Arrow visibility comes from the stored mode, so reopening the screen keeps the end arrows
    /// hidden; GameLevel is reset to 0 afterwards.
    /// </summary>
    void Start()
    {

        if (GameConstant.ModeSelection == 3)
        {
            Next.SetActive(false);
        }

        if (GameConstant.ModeSelection == 1)
        {
            Back.SetActive(false);
        }
		
		GameConstant.GameLevel=0;
    }

    /// <summary>
    /// From mode 2, OnNext moves to 3, shows modeselectionimages[2], shows Back and hides Next. At
    /// mode 3 the value stays put and only the arrows are set again.
    /// </summary>
    public void OnNext()
    {
        Debug.Log(GameConstant.ModeSelection);

        if (GameConstant.ModeSelection < 3)
        {
            GameConstant.ModeSelection += 1;
            ModeView.GetComponent<Image>().sprite = modeselectionimages[GameConstant.ModeSelection - 1];
        }

        if (GameConstant.ModeSelection > 1)
        {
            Back.SetActive(true);
        }

        if (GameConstant.ModeSelection > 2)
        {
            GameConstant.ModeSelection = 3;
            Next.SetActive(false);
        }
    }

    /// <summary>
    /// Mirrors OnNext: from mode 2, OnBack moves to 1, shows modeselectionimages[0], shows Next and
    /// hides Back.
    /// </summary>
    public void OnBack()
    {

        if (GameConstant.ModeSelection > 1)
        {
            GameConstant.ModeSelection -= 1;
            ModeView.GetComponent<Image>().sprite = modeselectionimages[GameConstant.ModeSelection - 1];
        }
        if (GameConstant.ModeSelection < 3)
        {
            Next.SetActive(true);
        }

        if (GameConstant.ModeSelection == 1)
        {
            Back.SetActive(false);
        }


    }

    public void OnTrainingMode()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		// GameLevel 0 is the value OnSelect treats as the direct gameplay route.
		GameConstant.GameLevel=0;
        ModeView.GetComponent<Image>().sprite = modeselectionimages[0];
        GameConstant.ModeSelection = 1;   
        modeheaderview.GetComponent<Image>().sprite=modeheader[0];
    }

    public void OnMasterRaceMode()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");	
        ModeView.GetComponent<Image>().sprite = modeselectionimages[2];
        GameConstant.ModeSelection = 3;
        // GameLevel 1 sends OnSelect down the loading-panel route.
        GameConstant.GameLevel = 1;
        modeheaderview.GetComponent<Image>().sprite=modeheader[2];
    }

    public void OnSelect()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");			
		
		// Both routes set LevelSelection to true; LoadingControllerScript checks this flag to
		// start its timed scene load.
		if(GameConstant.GameLevel==0)
		{
		    ModeSelection.SetActive(false);
		    GamePlay.SetActive(true);
		    GameConstant.LevelSelection=true;
		}
		else
		{
		    ModeSelection.SetActive(false);        
		    GameConstant.LevelSelection=true;
		    Loading.SetActive(true);
		}

    }

    public void OnPreviousScreen()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        // The stats are reloaded before being written to the labels, so car selection shows the
        // current values.
        GameConstant.PlayerCarProperties.GetCarProperties();
        BoostText.text = GameConstant.PlayerCarProperties.Boost.ToString();
        SpeedText.text = GameConstant.PlayerCarProperties.TopSpeed.ToString();
        EngineTorque.text = GameConstant.PlayerCarProperties.EngineTorque.ToString();
        Brake.text = GameConstant.PlayerCarProperties.Brake.ToString();
        Nitrous.text = GameConstant.PlayerCarProperties.Nitrous.ToString();
        MenuVehicles.SetActive(true);
        ModeSelection.SetActive(false);
        CarSelection.SetActive(true);
    }
    
    /*===============================================
   |   Hover Effect on selected buttons
   |================================================*/
   
    public void ChangeHove(Transform ButtonObject)
    {
	    // Reparents the hover image onto the pressed button and centres it there.
	    hover_Image.SetParent(ButtonObject);
	    hover_Image.GetComponent<RectTransform>().localPosition = Vector2.zero;        
    }        
}
