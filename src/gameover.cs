/*
 * Ends the run when an object tagged "bus" enters this trigger. It swaps in a banner and shows a
 * Heyzap interstitial if one is available, then Unity Ads if ready, otherwise AppLovin. It makes
 * the "over" object visible by scaling it and then pauses time and mutes audio.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class gameover : MonoBehaviour {
    public GameObject over1;
	// Use this for initialization
	void Start () {
       
        // Find returns only active objects, so the screen is kept active and shown later by scale,
        // not by activation.
        over1 = GameObject.Find("over");
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
    }
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerEnter(Collider other)
    {
        
            if (other.tag == "bus")
            {
                Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

                // Heyzap is checked on its own. Unity Ads or AppLovin is still called after it.
                if (HZInterstitialAd.isAvailable())
                    HZInterstitialAd.Show();

                if (Advertisement.IsReady())
                    Advertisement.Show();
                else
                    AppLovin.ShowInterstitial();

                Debug.Log("game is over");
                over1.transform.localScale = new Vector3(1, 1, 1);
                AudioListener.volume = 0;
                // With timeScale at 0, scaled-time waits stop advancing until another script sets
                // it back; levelndscript's Start sets it to 1.
                Time.timeScale = 0;
            }
        
    }
}
