/*
 * Drives the level picker. A level button stores its 1-based number in GameConstant.GameLevel and
 * shows a lock when that number is above UnlockedLevels. The select button then either raises an
 * alert for a locked level, offering a rewarded video if one is loaded, or syncs opponent stats
 * and moves on to mode selection. Levels are shown in two pages: indices 0–4, then 5 to
 * TotalLevels−1. A finished rewarded video adds one to UnlockedLevels through AppodealManager
 * events, which are subscribed only while this object is enabled.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using UnityEngine.UI;

public class LevelScript : MonoBehaviour {

   public GameObject ModeSelection;
	public GameObject LevelSelection;	
    public GameObject CarSelection;
    public GameObject MenuVehicles;
    public GameObject Back;
    public GameObject Next;
	public GameObject Lock;	
	/// <summary>
	/// levels must hold at least TotalLevels entries, because the paging loops index up to
	/// TotalLevels−1.
	/// </summary>
	public GameObject[] levels;
	public GameObject SM;
    public GameObject Alert;
    public Text AlertError;	
    public Sprite[] levelimages;   
    public Image leveImage;
    public Transform hover_Image;
    public GameObject rewardVideoButton;
    /// <summary>
    /// selection is 1-based. Pressing level 4 shows levelimages[3], and with UnlockedLevels at 3 it
    /// shows the lock. GameLevel is still set to 4, so OnSelectLevel can refuse it.
    /// </summary>
    public void OnLevelSelection(int selection)
    {        
		SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");					        
        // The unlock count is refreshed before the comparison so the lock reflects the current
        // value.
        GameConstant.GetUnlockedLevels();
        Debug.Log("Unlock level is : "+GameConstant.UnlockedLevels);
        leveImage.sprite=levelimages[selection-1];
        if (selection>GameConstant.UnlockedLevels)
		{
			Lock.SetActive(true);
			GameConstant.GameLevel=selection;
		}
		else
		{			
			GameConstant.GameLevel = selection;
			Lock.SetActive(false);
		} 
		
			
    }
	public void OnSelectLevel()
    {

        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");		          
        // LevelSelection is set in both branches, so it becomes true even when a locked level only
        // raises the alert.
        GameConstant.LevelSelection=true;        
        if (GameConstant.GameLevel>GameConstant.UnlockedLevels)
        {
            AlertError.text=GameConstant.Tags.Error_LockedLevelSelected;
            Alert.SetActive(true);
            // The reward button appears only when a rewarded video is already loaded.
            if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
            {
                rewardVideoButton.SetActive(true);
            }
        }
        else
        {
		    // Opponent stats depend on the chosen level, so they are synced before leaving for
		    // mode selection.
		    GameConstant.OpponentCarProperties.SynchronizeProperties(GameConstant.GameLevel);
		    LevelSelection.SetActive(false);
		    ModeSelection.SetActive(true);
		}

    }
	
	public void OnBack()
   {
        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");			
            LevelSelection.SetActive(false);
            CarSelection.SetActive(true);
            MenuVehicles.SetActive(true);   
    }

    public void OnNext()
   {
		SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
		
		int i=0;
		// Shows page two: the first five levels are hidden, and i carries over into the second
		// loop so it starts at index 5.
		for(i=0;i<5;i++)
		{
			levels[i].SetActive(false);
		}
		for(;i<GameConstant.TotalLevels;i++)
		{
		   levels[i].SetActive(true);
		}
		Back.SetActive(true);
		Next.SetActive(false);
   }

   public void OnPrevious()
   {
	   SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
	   
	   int i=0;
		for(i=0;i<5;i++)
		{
			levels[i].SetActive(true);
		}
		for(;i<GameConstant.TotalLevels;i++)
		{
		   levels[i].SetActive(false);
		}
		Back.SetActive(false);
		Next.SetActive(true);   
   }

   /// <summary>
   /// Starts on page one by hiding index 5 onward; the first five keep their scene state.
   /// </summary>
   void Start()
    {		        
		Lock.SetActive(false);
		for(int i=5;i<GameConstant.TotalLevels;i++)
		{
			levels[i].SetActive(false);
		}
		Back.SetActive(false);
    }
	
	 public void OnAlertOkay()
	{
	     SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");    
	     Alert.SetActive(false);
	 }	
   
   
   /*===============================================
   |   Hover Effect on selected buttons
   |================================================*/
   
    public void ChangeHove(Transform levelButtonObject)
    {
	    hover_Image.SetParent(levelButtonObject);
	    hover_Image.GetComponent<RectTransform>().localPosition = Vector2.zero;        
    }   
    
     /// <summary>
     /// The alert closes before the video plays; the unlock itself happens only in
     /// RewardAfterVideoComplete.
     /// </summary>
     public void RewardedVideo_btn()
    {
        Debug.Log("Reward Video Button Pressed");

        SM.GetComponent<SoundManagerScript>().SoundToPlay("BtnClick");
        Alert.SetActive(false);
        AppodealManager.instance.showRewardedVideo();
        
    }  
    
     void OnEnable()
     {
        // Subscribing here and unsubscribing in OnDisable keeps these handlers attached only while
        // the picker is active.
        AppodealManager.OnMyRewardFinish+=RewardAfterVideoComplete;
        AppodealManager.OnMyRewardClose+=CloseRewaredVideo;
     }

     void OnDisable()
     {
         AppodealManager.OnMyRewardFinish-=RewardAfterVideoComplete;
         AppodealManager.OnMyRewardClose-=CloseRewaredVideo;
     }

     public void RewardAfterVideoComplete()
     {
         Debug.Log("Rewarded Video Complete");
          Alert.SetActive(false);
         // Each completed video unlocks one more level: with 3 unlocked, level 4 becomes
         // selectable.
         GameConstant.UnlockedLevels+=1; 
         Debug.Log("Get A Reward");
     }

     public void CloseRewaredVideo(bool watchedCompletely)
    {
         if(!watchedCompletely)
         {          
           Debug.Log("close Video without watching Completly ");
           Alert.SetActive(false);
           Debug.Log("You Will Get No Reward");
         }
    }


  }
