/*
 * Runs the garage upgrade screen. On start it synchronizes the shared
 * GameConstant.GarageProperties, then shows the four prices, the coin balance and four fill bars.
 * A click on a tank then has one of three outcomes. If the tank's value is exactly 1.0 it shows
 * the full dialog. If the player can afford it, the price is taken from PlayerProperties.Coins,
 * the tank is upgraded and the labels are refreshed. Otherwise a low-coins alert opens. While
 * either dialog is open, Go stays hidden until OnAlertOkay or OnFullDialog restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageControllerScript : MonoBehaviour {

   /// <summary>
   /// SpeedTank, BrakeTank, EngineTank and NitrousTank each carry an Image whose fillAmount mirrors
   /// the matching GarageProperties value, and 1.0 is the level the click handlers treat as full.
   /// </summary>
   public GameObject SpeedTank;
    public GameObject BrakeTank;
    public GameObject EngineTank;
    public GameObject NitrousTank;  
    public GameObject Garage;
    public GameObject ModeSelection;
    /// <summary>
    /// Go is hidden while either dialog is open and shown again only by the two dismiss handlers.
    /// </summary>
    public GameObject Go;
    public Text AlertText;
    public GameObject AlertDialog;
    public GameObject FullDialog;
    /// <summary>
    /// SM is the object carrying the SoundManagerScript used for every sound on this screen.
    /// </summary>
    public GameObject SM;
    public Text CoinText;

    public Text SpeedPrice;
    public Text NitrousPrice;
    public Text EnginePrice;
    public Text BrakePrice;
    public GameObject AlertBackground;

    void Start()
    { 
    
        SM.GetComponent<SoundManagerScript>().SoundToPlay("SS");
        // Synchronize runs before any GarageProperties field is read, so the prices and fill
        // levels below come from its result.
        GameConstant.GarageProperties.Synchronize();       
        SpeedPrice.text = GameConstant.GarageProperties.speedprice.ToString();
        NitrousPrice.text = GameConstant.GarageProperties.nitroprice.ToString();
        EnginePrice.text = GameConstant.GarageProperties.engineprice.ToString();
        BrakePrice.text = GameConstant.GarageProperties.brakeprice.ToString();
        CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
        SpeedTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.speed;
        BrakeTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.brake;
        EngineTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.engine;
        NitrousTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.nitro;       
        // Only AlertDialog is hidden here; FullDialog keeps whatever active state it has in the
        // scene.
        AlertDialog.SetActive(false);
    }

    void Update()
    {
           
    }

	/// <summary>
	/// Re-reads all four prices and the coin balance. It is called after each purchase so the
	/// labels show whatever the Upgrade methods leave in the price fields.
	/// </summary>
	void updateprices(){		
		SpeedPrice.text = GameConstant.GarageProperties.speedprice.ToString();
		NitrousPrice.text = GameConstant.GarageProperties.nitroprice.ToString();
		EnginePrice.text = GameConstant.GarageProperties.engineprice.ToString();
		BrakePrice.text = GameConstant.GarageProperties.brakeprice.ToString();
        CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
	}
	
    public void OnSpeedClick()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");	

        // The comparison is exact: a tank counts as full only when speed equals 1.0f, and any
        // lower value goes on to the purchase check.
        if (GameConstant.GarageProperties.speed==1.0f)
        {
            FullDialog.SetActive(true);
            Go.SetActive(false);
            AlertBackground.SetActive(true);
        }
        else {
            // The check is inclusive. With 200 coins and a price of 200 the upgrade goes through
            // and leaves 0; with 199 coins the low-coins alert opens instead.
            if (GameConstant.GarageProperties.speedprice <= GameConstant.PlayerProperties.Coins)
            {
                // Coins is reduced before UpgradeSpeedTank runs, so the charge is the price that
                // was shown before this purchase.
                GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.speedprice;
                GameConstant.GarageProperties.UpgradeSpeedTank();
                GameConstant.PlayerProperties.SavePlayerProperties();
                // The bar is read back from GarageProperties after the upgrade, so it shows the
                // new level rather than a locally computed one.
                SpeedTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.speed;
                CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
				updateprices();
            }
            else
            {
                // In the low-coins path the backdrop and alert are shown and Go is hidden until
                // OnAlertOkay reverses all three.
                AlertBackground.SetActive(true);
                Go.SetActive(false);
                AlertText.text = GameConstant.Tags.Error_LessMoney;
                AlertDialog.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Follows the same flow as OnSpeedClick for the brake tank, except that SavePlayerProperties
    /// runs before UpgradeBrakeTank instead of after it.
    /// </summary>
    public void OnBrakeClick()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");	

        if (GameConstant.GarageProperties.brake == 1.0f)
        {
            FullDialog.SetActive(true);
            Go.SetActive(false);
            AlertBackground.SetActive(true);
        }
        else
        {
            if (GameConstant.GarageProperties.brakeprice <= GameConstant.PlayerProperties.Coins)
            {
                GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.brakeprice;
                GameConstant.PlayerProperties.SavePlayerProperties();
                GameConstant.GarageProperties.UpgradeBrakeTank();
                BrakeTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.brake;
                CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
				updateprices();
            }
            else
            {
                AlertBackground.SetActive(true);
                Go.SetActive(false);
                AlertText.text = GameConstant.Tags.Error_LessMoney;
                AlertDialog.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The engine handler returns early in the full case instead of using an else branch; the
    /// outcomes match the other tank handlers.
    /// </summary>
    public void OnEngineClick()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

        if (GameConstant.GarageProperties.engine == 1.0f)
        {
            FullDialog.SetActive(true);
            Go.SetActive(false);
            AlertBackground.SetActive(true);
            return;        }

        if (GameConstant.GarageProperties.engineprice <= GameConstant.PlayerProperties.Coins)
        {
            GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.engineprice;
            GameConstant.PlayerProperties.SavePlayerProperties();
            GameConstant.GarageProperties.UpgradeEngineTank();
            EngineTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.engine;
                CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
		updateprices();
        }
        else
        {
            Go.SetActive(false);
            AlertText.text = GameConstant.Tags.Error_LessMoney;
            AlertDialog.SetActive(true);
            AlertBackground.SetActive(true);
        }
    }

    /// <summary>
    /// The nitrous handler has the same full, purchase and low-coins outcomes as the other tank
    /// handlers.
    /// </summary>
    public void OnNitrousClick()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");

        if (GameConstant.GarageProperties.nitro== 1.0f)
        {
            AlertBackground.SetActive(true);
            FullDialog.SetActive(true);
            Go.SetActive(false);
            return;
        }

        if (GameConstant.GarageProperties.nitroprice <= GameConstant.PlayerProperties.Coins)
        {
            GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.nitroprice;
            GameConstant.PlayerProperties.SavePlayerProperties();
            GameConstant.GarageProperties.UpgradeNitrousTank();
            NitrousTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.nitro;
            CoinText.text = GameConstant.PlayerProperties.Coins.ToString();			updateprices();
        }
        else
        {
            AlertBackground.SetActive(true);
            Go.SetActive(false);
            AlertText.text = GameConstant.Tags.Error_LessMoney;
            AlertDialog.SetActive(true);
        }
    }

    /// <summary>
    /// Swaps the garage panel for mode selection without touching any purchase state.
    /// </summary>
    public void OnGo()
    {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Garage.SetActive(false);
        ModeSelection.SetActive(true);
    }

    /// <summary>
    /// Undoes the backdrop, alert and hidden Go set by the low-coins path of the tank handlers.
    /// </summary>
    public void OnAlertOkay()
    {
        AlertBackground.SetActive(false);
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        AlertDialog.SetActive(false);
        Go.SetActive(true);
    }

    /// <summary>
    /// Undoes the full-tank dialog state; unlike OnAlertOkay it plays no click sound.
    /// </summary>
    public void OnFullDialog()
    {
        AlertBackground.SetActive(false);
        FullDialog.SetActive(false);
        Go.SetActive(true);
    }
   
  

}
