/*
 * Handles the passenger drop-off point. The player's first entry into the trigger shows the
 * passengers and switches to a finish camera. A timed sequence then freezes the bus and sets the
 * static drop1 flag, which Coundowntimer and dropwalk read. It restores the RCC camera behind a
 * fade, shows ads, zeroes the enemy count so levelndscript ends the mission, and disables this
 * trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class drop : MonoBehaviour {
    public GameObject controlchange;
    public AudioClip impact;
    public AudioSource audio;
    /// <summary>
    /// Counts player entries; only the first one starts the sequence.
    /// </summary>
    int entries;
    public static bool drop1;
    public GameObject animatedcam;
    public GameObject rcccam;
    public GameObject fade;
    public GameObject passangers;
    public GameObject passangers1;
    public GameObject passangers2;
    public GameObject gola;
    public GameObject p;
	// Use this for initialization
	void Start () {
        // Static fields keep their values across scene loads, so the flag is cleared here for each
        // new scene.
        drop1 = false;
        p = GameObject.FindGameObjectWithTag("bus");
        animatedcam = GameObject.Find("finishcam");
        // Found before it is hidden, because GameObject.Find skips inactive objects.
        animatedcam.SetActive(false);

        // Starts each ad SDK and preloads interstitials so that one can be ready when the sequence
        // ends.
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
        if(other.tag == "Player")
        {
            controlchange = GameObject.Find("control change Button");
            gola.SetActive(false);
            entries++;
            if(entries < 2)
            {
                Debug.Log(entries);
                passangers.SetActive(true);
                passangers1.SetActive(true);
                passangers2.SetActive(true);
                animatedcam.SetActive(true);   
                rcccam.SetActive(false);
                // Parenting the RCC camera to the bus, with its follow script off, keeps it in
                // place relative to the bus while the finish camera is in use.
                rcccam.transform.SetParent(p.transform);
                rcccam.GetComponent<RCCCarCamera>().enabled = false;
                
        
                StartCoroutine(camswitch());
            }
        }
    }

    IEnumerator camswitch()
    {
        // From here the sequence takes about 9.9 seconds: 1 to the freeze, 7 to the camera move,
        // 1.6 to the fade and 0.3 to the restore.
        yield return new WaitForSeconds(1);
       
        // A kinematic bus no longer reacts to physics, so it holds still during the drop-off.
        p.GetComponent<Rigidbody>().isKinematic = true;
        audio.PlayOneShot(impact, 0.7f);
        drop1 = true;
        yield return new WaitForSeconds(7);

        // The RCC camera is placed at the finish camera's pose and unparented, so the switch back
        // does not jump.
        rcccam.transform.position = animatedcam.transform.position;
        rcccam.transform.rotation = animatedcam.transform.rotation;
        rcccam.transform.SetParent(null);
        yield return new WaitForSeconds(1.6f);
        fade.SetActive(true);

        yield return new WaitForSeconds(0.3f);
        rcccam.SetActive(true);
        rcccam.GetComponent<RCCCarCamera>().enabled = true;
        p.GetComponent<Rigidbody>().isKinematic = false;
        animatedcam.SetActive(false);

        // Shows one interstitial: Unity Ads if ready, else a preloaded AppLovin video, else AdMob.
        // AdMob then loads its next ad.
        if (Advertisement.IsReady())
            Advertisement.Show();
        else if (AppLovin.IsPreloadedInterstitialVideo())
            AppLovin.ShowInterstitial();
        else
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

        // Zeroing the count lets levelndscript's end check fire.
        levelndscript.totalenemy =0;
        AudioListener.volume = 0;
        // The button object must have been active when it was found by name on entry.
        controlchange.gameObject.GetComponent<changecontrol>().hidesteering();

        
        gameObject.SetActive(false);

    }
    


}
