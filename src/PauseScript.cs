/*
 * Pause toggle for gameplay that also drives ads. Start resets time and volume, initialises the ad
 * SDKs and preloads interstitials, and pause flips between frozen and running play.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;
public class PauseScript : MonoBehaviour {
public GameObject pausemenu;
public GameObject controlchange;
public bool paused;
  	void Start() 
    {
		 // Time scale and listener volume are global and persist across scene loads, and pause
		 // sets both to 0.
		 Time.timeScale = 1;
			AudioListener.volume=1;
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_1","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");  
	 	AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial(); 
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
		paused = false;
    }

    void Update() {
		
    }
	public void pause()
	{
		paused =! paused;
		if (paused) 
		{
			
			// A time scale of 0 halts scaled time, so physics and scaled-time waits stop until
			// unpausing sets it back to 1.
			Time.timeScale = 0;
			AudioListener.volume=0;
			pausemenu.SetActive (true);	
			// Shows one interstitial: Unity Ads first, then a preloaded AppLovin video, otherwise
			// Heyzap without a readiness check.
			if (Advertisement.IsReady ()) 
			{
				Advertisement.Show ();
			} 
			else if (AppLovin.IsPreloadedInterstitialVideo()) 
			{
				AppLovin.ShowInterstitial();
			} 
			else 
			{
				HZInterstitialAd.Show();
			}
			Admob.Instance().removeBanner ("defaultBanner");
			Admob.Instance().showBannerRelative(new AdSize(300,250), AdPosition.BOTTOM_RIGHT,0, "defaultBanner");
			// Looked up by exact name on every pause, so the object must be active and carry
			// changecontrol.
			controlchange = GameObject.Find ("control change Button");
			controlchange.gameObject.GetComponent<changecontrol>().hidesteering();
			
		}
		else if (!paused) 
		{
			Admob.Instance().removeBanner ("defaultBanner");
			Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_2","YOUR_ADMOB_INTERSTITIAL_ID");
			Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
			Time.timeScale = 1;
			AudioListener.volume=1;
			pausemenu.SetActive (false);
		}
	}
}
