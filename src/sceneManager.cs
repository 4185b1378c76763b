/*
 * Menu controller. Its buttons set the static level and mute values that gameplay scripts read
 * after a scene load, switch menu panels, swap the "defaultBanner" ad and load scenes.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
public class sceneManager : MonoBehaviour {

public GameObject loading;
	public GameObject MenuPanel;
	public GameObject setting;
	/// <summary>
	/// Static, so it survives scene loads. managelevel, thundermanager and playarealockmanager read
	/// it in the next scene.
	/// </summary>
	public static int level;
	/// <summary>
	/// Set only by soundon and soundoff, and read by resumevolume.
	/// </summary>
	public static bool mute;
	public GameObject carrearselection;
	public GameObject weatherselection;
	// Use this for initialization
	void Start () 
		{
		

		// Each banner change removes "defaultBanner" before showing a new banner under the same
		// name.
		Admob.Instance().removeBanner ("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_2","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative (AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");



		Admob.Instance().loadInterstitial();
		AudioListener.volume = 1;
		MenuPanel.SetActive (true);
	}
	// Update is called once per frame
	void Update ()
	{

	}
	public void carrearchose()
	{

		MenuPanel.SetActive(false);
		carrearselection.SetActive (true);
	}
	public void mission1()
	{
		loading.SetActive (true);
		LoadGameScene ();
		// Set after LoadGameScene, yet still seen by the new scene, because LoadScene finishes
		// loading in the next frame and the rest of this method runs first.
		level = 1;
	}
	public void mission2()
	{
		loading.SetActive (true);
	LoadGameScene ();
	level = 2;
	}
	public void mission3()
	{
		loading.SetActive (true);
	LoadGameScene ();
	level = 3;
	}
	public void mission4()
	{
		loading.SetActive (true);

		LoadGameScene ();
	level = 4;
	}
	public void mission5()
	{
		loading.SetActive (true);

		LoadGameScene ();
	level = 5;
	}
	public void mission6()
	{
		loading.SetActive (true);
		LoadGameScene ();
	level = 6;
	}
	public void mission7()
	{
		loading.SetActive (true);

		LoadGameScene ();
	level = 7;
	}
	public void mission8()
	{
		loading.SetActive (true);
		LoadGameScene ();
	level = 8;
	}
	public void mission9()
	{
		loading.SetActive (true);
		LoadGameScene ();
	level = 9;
	}
	public void mission10()
	{
		loading.SetActive (true);
		LoadGameScene ();
	level = 10;
	}
	public void mission11()
	{
		LoadGameScene ();
		loading.SetActive (true);
	level = 11;
	}
	public void mission12()
	{
		LoadGameScene ();
		loading.SetActive (true);
	level = 12;
	}
	public void mission13()
	{
		LoadGameScene ();
	level = 13;

	}
		public void mission14()
	{
		loading.SetActive (true);
		// Levels 14 and 15 load "NewDemo" directly, with no interstitial or banner change.
		SceneManager.LoadScene ("NewDemo");
	level = 14;
	}
	public void mission15()
	{
		loading.SetActive (true);
		SceneManager.LoadScene ("NewDemo");
	level = 15;
	}
		public void BUSSselection()
	{
		// Sets the static enemy count to 0 before leaving. playarealockmanager treats 0 as a win.
		levelndscript.totalenemy = 0;
		loading.SetActive (true);
		SceneManager.LoadScene ("busselection");
	}

	void LoadGameScene()
	

	{
		// The interstitial loaded in Start shows here, and during play the banner becomes a
		// 300x250 box at the top left.
		admob.Admob.Instance().showInterstitial();
		Admob.Instance().removeBanner ("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_1","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative(new AdSize(300,250), AdPosition.TOP_LEFT,0, "defaultBanner");
		SceneManager.LoadScene ("scene 1");
	}
		public void sceneselection()
	{
		Admob.Instance().removeBanner ("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_3","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative (AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");



		levelndscript.totalenemy = 0;

		SceneManager.LoadScene ("selection_scene");
		 

		
	}
		public void Gotomainmenu()
	{
		// The ad calls below still run, because LoadScene swaps scenes only on the next frame.
		SceneManager.LoadScene ("mainmenu");
		Admob.Instance().removeBanner ("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_2","YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative (AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");
		admob.Admob.Instance().showInterstitial();
	}
	public void playagain()
	{

	Admob.Instance().removeBanner ("defaultBanner");
	Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID_2","YOUR_ADMOB_INTERSTITIAL_ID");
	Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
		levelndscript.totalenemy = 0;
		// Reloads the current scene by name. The static level keeps its value, so the reloaded
		// scene sets up the same level again.
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
	public void soundon()
	{
		AudioListener.volume = 1;
		mute = false;
	}
	public void soundoff()
	{
		// Volume 0 mutes all audio globally, and mute keeps that choice for resumevolume after
		// later loads.
		AudioListener.volume = 0;
		mute = true;
	}
	public void settings()
	{
		setting.SetActive (true);
	}
	public void backsettings()
	{
		setting.SetActive (false);
	}
	public void moreapps()
	{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void rateus()
	{
		
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.truckgame");
		
	}
		public void PrivacyLink()
	{
		Application.OpenURL ("https://studio.example/privacy-policy/");
	}
	public void Quitapp()
	{
	Application.Quit();
	}

}
