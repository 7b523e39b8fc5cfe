using System;
using UnityEngine;
using AppodealAds.Unity.Api;

/// <summary>
/// The game's ads: banner, interstitial and rewarded video. One instance, kept across scene loads.
/// A rewarded video raises OnMyRewardFinish when it was watched to the end, then OnMyRewardClose
/// with whether it was.
/// </summary>
public class AppodealManager : MonoBehaviour, IRewardedVideoAdListener
{
	public static AppodealManager instance;
	public static event Action OnMyRewardFinish;
	public static event Action<bool> OnMyRewardClose;

	void Awake()
	{
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		Appodeal.initialize(Appodeal.BANNER | Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
		Appodeal.setRewardedVideoCallbacks(this);
	}

	public void showBanner()
	{
		Appodeal.show(Appodeal.BANNER);
	}

	public void hideBanner()
	{
		Appodeal.hide(Appodeal.BANNER);
	}

	public void showInterstitial()
	{
		Appodeal.show(Appodeal.INTERSTITIAL);
	}

	public void showRewardedVideo()
	{
		Appodeal.show(Appodeal.REWARDED_VIDEO);
	}

	public void onRewardedVideoFinished(double amount, string name)
	{
		if (OnMyRewardFinish != null)
		{
			OnMyRewardFinish();
		}
	}

	public void onRewardedVideoClosed(bool finished)
	{
		if (OnMyRewardClose != null)
		{
			OnMyRewardClose(finished);
		}
	}
}
