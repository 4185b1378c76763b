/*
 * Tests the level scripts: placing the bus at a level's reference point, lighting and weather per
 * level, the saved unlock after a win, the countdown and the game over trigger. Each test first
 * sets the statics it depends on, such as sceneManager.level, since statics keep what an earlier
 * test left. Results are read back from transforms, active flags, RenderSettings, Time and
 * PlayerPrefs.
 */
using EVP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void TheBusStaysWhereItDrivesAndTheCameraFollows()
	{
		sceneManager.level = 1;
		managelevel.free = false;
		var bus = Make("bus", "bus");
		var level = Make("managelevel").AddComponent<managelevel>();
		level.player = bus;
		level.camera1 = Make("camera");
		level.camera1.AddComponent<RCCCarCamera>();
		level.allLevels = Make("allLevels");
		level.L1 = Make("L1", parent: level.allLevels);
		level.L1.SetActive(false);
		level.ref1 = Make("ref1");
		level.ref1.transform.position = new Vector3(10, 0, 20);
		// After 0.3 s the bus should stand on ref1 and the inactive L1 should have been switched
		// on.
		Run(0.3f);
		Assert.Equal(new Vector3(10, 0, 20), bus.transform.position);
		Assert.True(level.L1.activeSelf);

		// A bus moved by hand should not be pulled back to ref1, and the camera object should take
		// its position.
		bus.transform.position = new Vector3(50, 0, 60);
		Run(0.5f);
		Assert.Equal(new Vector3(50, 0, 60), bus.transform.position);
		Assert.Equal(new Vector3(50, 0, 60), level.camera1.transform.position);
	}

	[Fact]
	public void WinningLevels13And14OpensLevels14And15AndNeverLowersTheSave()
	{
		levelndscript.totalenemy = 0;
		sceneManager.level = 13;
		Make("playarealockmanager").AddComponent<playarealockmanager>();
		// With no enemies left, winning level 13 is expected to save 14, the level plus one; the
		// first save needs the 5.5 s run, the later ones a single frame.
		Run(5.5f);
		Assert.Equal(14, PlayerPrefs.GetInt("unlock"));

		sceneManager.level = 14;
		Engine.Frame(0.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("unlock"));

		// Back at level 13 the save is expected to stay 15, so a lower level does not lower it.
		sceneManager.level = 13;
		Engine.Frame(0.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("unlock"));
	}

	[Fact]
	public void NightLevelSetsItsLightingAndPlacesTheBusFoundByTag()
	{
		sceneManager.level = 2;
		managelevel.free = false;
		var bus = Make("bus", "bus");
		var level = Make("managelevel").AddComponent<managelevel>();
		// A different object from the bus; after the run, level.player is expected to be the one
		// tagged "bus".
		level.player = Make("player in the inspector");
		level.night = new Material { name = "night" };
		level.camera1 = Make("camera");
		var camera = level.camera1.AddComponent<RCCCarCamera>();
		level.allLevels = Make("allLevels");
		level.L2 = Make("L2", parent: level.allLevels, active: false);
		level.ref2 = Make("ref2");
		level.ref2.transform.position = new Vector3(-30, 1, 5);
		level.ref2.transform.rotation = Quaternion.Euler(0, 180, 0);
		// Lighting is checked after one frame, the placement only after 0.2 s more.
		Engine.Frame(0.1f);
		Assert.Equal(Color.black, RenderSettings.ambientLight);
		Assert.Same(level.night, RenderSettings.skybox);

		Run(0.2f);
		Assert.Same(bus, level.player);
		Assert.Equal(new Vector3(-30, 1, 5), bus.transform.position);
		Assert.Equal(180, bus.transform.rotation.eulerAngles.y);
		Assert.True(level.L2.activeInHierarchy);
		Assert.Equal(bus.transform.position, level.camera1.transform.position);
		Assert.Same(bus.transform, camera.playerCar);
	}

	[Fact]
	public void LevelLightWinterAndThunderstorm()
	{
		sceneManager.level = 2;
		var game = Make("GameManager").AddComponent<GameManager>();
		game.WinterScene = Make("WinterScene", active: false);
		game.MainLight = Make("MainLight");
		var light = game.MainLight.AddComponent<Light>();
		Engine.Frame(0.1f);
		Assert.Equal(0.3f, light.intensity);
		Assert.True(game.WinterScene.activeSelf);

		sceneManager.level = 5;
		var thunder = Make("thundermanager").AddComponent<thundermanager>();
		thunder.audio = thunder.gameObject.AddComponent<AudioSource>();
		thunder.thundersound = new AudioClip { name = "thunder" };
		// Both clips share a name, so the log check matches whichever one is played.
		thunder.thunder2 = new AudioClip { name = "thunder" };
		thunder.rain = Make("rain", active: false);
		thunder.Snow = Make("Snow");
		var log = Logged(() =>
		{
			Engine.Frame(0.1f);
			Assert.True(thunder.rain.activeSelf);
			Assert.False(thunder.Snow.activeSelf);
			Assert.Equal(0, thunder.transform.localScale.x);
			// Waits up to 80 frames, 8 s, for the scale to jump from 0 to 1; it should be back at
			// 0 within 0.3 s after that.
			for (int i = 0; i < 80 && thunder.transform.localScale.x == 0; i++)
				Engine.Frame(0.1f);
		});
		Assert.Equal(1, thunder.transform.localScale.x);
		Assert.Contains("PlayOneShot thunder at volume 0.7", log);
		Run(0.3f);
		Assert.Equal(0, thunder.transform.localScale.x);
	}

	[Fact]
	public void WinningLevel1OpensLevel2OnlyAfterTheWait()
	{
		levelndscript.totalenemy = 0;
		sceneManager.level = 1;
		Make("playarealockmanager").AddComponent<playarealockmanager>();
		var end = Make("levelndscript").AddComponent<levelndscript>();
		end.enemyleft = Make("enemyleft").AddComponent<Text>();
		end.audioS = end.gameObject.AddComponent<AudioSource>();
		end.MINIMAP = Make("MINIMAP");
		end.CANVASmaterial = Make("CANVASmaterial");
		// At 4.5 s nothing should be saved yet and the minimap should still show; by 5.5 s the
		// save should hold 2 and the minimap be hidden.
		Run(4.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
		Assert.True(end.MINIMAP.activeSelf);
		Run(1f);
		Assert.Equal(2, PlayerPrefs.GetInt("unlock"));
		Assert.False(end.MINIMAP.activeSelf);
	}

	[Fact]
	public void CountdownRunsOutIntoTheOvertimer()
	{
		drop.drop1 = false;
		var over = Make("overtimer");
		over.transform.localScale = new Vector3(0, 0, 0);
		var timer = Make("Coundowntimer").AddComponent<Coundowntimer>();
		timer.totaltime = 1;
		timer.timeleft = Make("timeleft").AddComponent<Text>();
		// With totaltime 1 the text should read "0" after 2.1 s while time still runs, and "-1" 2
		// s later, when the overtimer's scale reaches 1 and time and sound stop.
		Run(2.1f);
		Assert.Equal("0", timer.timeleft.text);
		Assert.Equal(1, Time.timeScale);

		Run(2f);
		Assert.Equal("-1", timer.timeleft.text);
		Assert.Equal(1, over.transform.localScale.x);
		// At timeScale 0 further frames add no game time, so scaled waits no longer finish.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void TheBusHittingTheGameOverTriggerStopsTheGame()
	{
		var over = Make("over");
		over.transform.localScale = new Vector3(0, 0, 0);
		var trigger = Make("gameover");
		trigger.AddComponent<gameover>();
		Engine.Frame(0.1f);
		// A Collider's tag is its object's, here "bus"; SendMessage reaches the trigger's scripts
		// only while the trigger object is active.
		trigger.SendMessage("OnTriggerEnter", Make("bus", "bus").AddComponent<Collider>());
		Assert.Equal(1, over.transform.localScale.x);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}
}
