/*
 * Checks the main-menu, mode-choice, lock, weather and loading-screen components by building their
 * objects in code and calling their button handlers directly. Each test then asserts on the active
 * scene name, on statics such as sceneManager.level, managelevel.free and
 * levelndscript.totalenemy, on AudioListener.volume and on which panels are active. MainMenu is
 * the shared setup: it wires four inactive panels into a new sceneManager and runs one frame
 * before any handler is called. Several statics keep their values across scene loads, so tests set
 * them before acting.
 */
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Panels start inactive so each assertion can tell which one the menu itself turned on;
	/// MenuPanel, for one, is already active after the frame.
	/// </summary>
	sceneManager MainMenu()
	{
		var menu = Make("sceneManager").AddComponent<sceneManager>();
		menu.loading = Make("loading", active: false);
		menu.MenuPanel = Make("MenuPanel", active: false);
		menu.setting = Make("setting", active: false);
		menu.carrearselection = Make("carrearselection", active: false);
		Engine.Frame(0.1f);
		return menu;
	}

	/// <summary>
	/// Re-read on every use, so each assertion sees whichever scene the last handler loaded.
	/// </summary>
	static string Scene => SceneManager.GetActiveScene().name;

	[Fact]
	public void MissionsLoadTheirSceneWithTheirLevel()
	{
		var menu = MainMenu();
		menu.mission1();
		Assert.True(menu.loading.activeSelf);
		Assert.Equal("scene 1", Scene);
		Assert.Equal(1, sceneManager.level);

		// mission14 loads "NewDemo" rather than a numbered scene like mission1's "scene 1", so
		// both the scene name and the stored level are checked.
		menu = MainMenu();
		menu.mission14();
		Assert.Equal("NewDemo", Scene);
		Assert.Equal(14, sceneManager.level);
	}

	[Fact]
	public void MainMenuShowsItsPanelAtFullVolumeAndSwitchesToCareer()
	{
		// Volume is dropped to 0 first, so reading 1 afterwards shows the menu's startup raised it
		// rather than the base-class reset.
		AudioListener.volume = 0;
		var menu = MainMenu();
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.Equal(1, AudioListener.volume);

		menu.carrearchose();
		Assert.False(menu.MenuPanel.activeSelf);
		Assert.True(menu.carrearselection.activeSelf);
	}

	[Fact]
	public void ModeChoiceStoresFreeOrCareerAndLoadsTheSelection()
	{
		// The animcan object must exist before the frame; the assertion shows the selection
		// component switches it off at startup.
		var animatedCamera = Make("animcan");
		var choice = Make("carrearSelection").AddComponent<carrearSelection>();
		Engine.Frame(0.1f);
		Assert.False(animatedCamera.activeSelf);

		choice.freemode();
		Assert.True(managelevel.free);
		Assert.Equal("selection_scene", Scene);
		// Returning to "menu" first means the second "selection_scene" check comes from
		// carrearmode's own load, not the scene freemode left behind.
		SceneManager.LoadScene("menu");
		choice.carrearmode();
		Assert.False(managelevel.free);
		Assert.Equal("selection_scene", Scene);
	}

	[Fact]
	public void SavedUnlockOpensEveryLevelUpToIt()
	{
		// With unlock at 5, levels 2 through 5 open and level 6 stays locked, so the saved value
		// is an inclusive upper bound.
		PlayerPrefs.SetInt("unlock", 5);
		var locks = Make("LOCKMANAGERSCRIPT").AddComponent<LOCKMANAGERSCRIPT>();
		// Every public field gets an object of its own name by reflection; fields starting with
		// "lock" begin active and the rest inactive, so the test sees which ones the script flips.
		foreach (var field in typeof(LOCKMANAGERSCRIPT).GetFields())
			field.SetValue(locks, Make(field.Name, active: field.Name.StartsWith("lock")));
		Engine.Frame(0.1f);
		Assert.All(new[] { locks.b2, locks.b3, locks.b4, locks.b5 }, b => Assert.True(b.activeSelf));
		Assert.All(new[] { locks.lock2, locks.lock3, locks.lock4, locks.lock5 }, l => Assert.False(l.activeSelf));
		Assert.False(locks.b6.activeSelf);
		Assert.True(locks.lock6.activeSelf);
	}

	[Fact]
	public void SettingsPanelAndMuteThatHoldsIntoTheNextScene()
	{
		var menu = MainMenu();
		menu.settings();
		Assert.True(menu.setting.activeSelf);
		menu.backsettings();
		Assert.False(menu.setting.activeSelf);

		// The mute must hold into "scene 1": a resumevolume component there keeps volume at 0
		// after its frame.
		menu.soundoff();
		Assert.Equal(0, AudioListener.volume);
		SceneManager.LoadScene("scene 1");
		Make("resumevolume").AddComponent<resumevolume>();
		Engine.Frame(0.1f);
		Assert.Equal(0, AudioListener.volume);

		// soundon restores full volume and also clears the static mute flag.
		menu.soundon();
		Assert.Equal(1, AudioListener.volume);
		Assert.False(sceneManager.mute);
	}

	[Fact]
	public void LinksOpenTheirAddressesAndQuitAsksToQuit()
	{
		var menu = MainMenu();
		// Logged returns the console text written during the four calls, and each handler is
		// recognised by its own line in that text.
		var log = Logged(() =>
		{
			menu.moreapps();
			menu.rateus();
			menu.PrivacyLink();
			menu.Quitapp();
		});
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", log);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.truckgame", log);
		Assert.Contains("OpenURL https://studio.example/privacy-policy/", log);
		Assert.Contains("Application.Quit", log);
	}

	[Fact]
	public void NavigationLoadsEachSceneAndClearsTheEnemyCount()
	{
		var menu = MainMenu();
		// The count is set to 3 before each navigation, so reading 0 afterwards shows the handler
		// itself resets it.
		levelndscript.totalenemy = 3;
		menu.BUSSselection();
		Assert.Equal("busselection", Scene);
		Assert.Equal(0, levelndscript.totalenemy);

		levelndscript.totalenemy = 3;
		menu.sceneselection();
		Assert.Equal("selection_scene", Scene);
		Assert.Equal(0, levelndscript.totalenemy);

		menu.Gotomainmenu();
		Assert.Equal("mainmenu", Scene);

		// With "scene 1" loaded and level 4, playagain must reload the same scene and keep the
		// level while still clearing the enemy count.
		SceneManager.LoadScene("scene 1");
		sceneManager.level = 4;
		levelndscript.totalenemy = 3;
		menu.playagain();
		Assert.Equal("scene 1", Scene);
		Assert.Equal(4, sceneManager.level);
		Assert.Equal(0, levelndscript.totalenemy);
	}

	[Fact]
	public void WeatherIsStoredBeforeTheGameSceneLoads()
	{
		// One call to rain stores the weather in a static, shows loading and loads "scene 1".
		var weather = Make("changeweather").AddComponent<changeweather>();
		weather.loading = Make("loading", active: false);
		weather.rain();
		Assert.Equal("rain", changeweather.weather);
		Assert.True(weather.loading.activeSelf);
		Assert.Equal("scene 1", Scene);
	}

	[Fact]
	public void LoadingSceneGoesOnToThePlayArea()
	{
		Make("loadscreeen").AddComponent<loadscreeen>();
		Engine.Frame(0.1f);
		Assert.Equal("playarea 2", Scene);
	}
}
