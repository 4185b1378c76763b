// Stand-ins for the ads SDKs the scripts call: AdMob (namespace admob), Unity Ads
// (UnityEngine.Advertisements), Heyzap and AppLovin. No ad network is reachable here, so no ad is
// ever ready or available; each show, banner and removal writes one Debug.Log line naming the SDK
// and what was asked.
using UnityEngine;

namespace admob
{
	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		BOTTOM_RIGHT
	}

	public class AdSize
	{
		public readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public static readonly AdSize Banner = new AdSize(320, 50);
		public static readonly AdSize SmartBanner = new AdSize(-1, -2);
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance() => instance;
		public void initAdmob(string bannerId, string interstitialId) { }
		public void loadInterstitial() { }
		public void showInterstitial() => Debug.Log("admob: showInterstitial, no ad loaded");
		public void removeBanner(string name) => Debug.Log("admob: removeBanner " + name);

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
		{
			Debug.Log($"admob: showBannerRelative {name} {size.width}x{size.height} at {position}, no ad loaded");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId) { }
		public static bool IsReady() => false;
		public static void Show() => Debug.Log("Unity Ads: Show, no ad ready");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags) { }
	}

	public static class HZInterstitialAd
	{
		public static void Fetch() { }
		public static bool isAvailable() => false;
		public static void Show() => Debug.Log("Heyzap: HZInterstitialAd.Show, no ad available");
	}
}

public static class AppLovin
{
	public static void SetSdkKey(string sdkKey) { }
	public static void InitializeSdk() { }
	public static void PreloadInterstitial() { }
	public static bool IsPreloadedInterstitialVideo() => false;
	public static void ShowInterstitial() => Debug.Log("AppLovin: ShowInterstitial, no ad preloaded");
}
