// Stand-in for the ad SDK (AppodealAds.Unity.Api), kept plain: no network. A type it was started
// for counts as loaded; an ad shown or hidden prints a line; a rewarded video shown is reported to
// the listener as watched to the end, then closed.
using System;

namespace AppodealAds.Unity.Api
{
	public interface IRewardedVideoAdListener
	{
		void onRewardedVideoFinished(double amount, string name);
		void onRewardedVideoClosed(bool finished);
	}

	public static class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int REWARDED_VIDEO = 4;
		private static int started;
		private static IRewardedVideoAdListener listener;

		public static void initialize(int adTypes)
		{
			started |= adTypes;
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener rewardedVideoListener)
		{
			listener = rewardedVideoListener;
		}

		public static bool isLoaded(int adType)
		{
			return (started & adType) == adType;
		}

		public static bool show(int adType)
		{
			if (!isLoaded(adType))
			{
				return false;
			}
			Console.WriteLine("[ad] " + Name(adType) + " shown");
			if (adType == REWARDED_VIDEO && listener != null)
			{
				listener.onRewardedVideoFinished(1, "reward");
				listener.onRewardedVideoClosed(true);
			}
			return true;
		}

		public static void hide(int adType)
		{
			Console.WriteLine("[ad] " + Name(adType) + " hidden");
		}

		private static string Name(int adType)
		{
			return adType == BANNER ? "banner" : adType == INTERSTITIAL ? "interstitial" : "rewarded video";
		}
	}
}
