/*
 * Presses the in-game control buttons by calling their scripts' public methods, then checks active
 * flags, the steering flag, Time.timeScale and AudioListener.volume. Each test builds only the
 * objects it needs and usually runs a frame first, so Start has run before a press. Statics such
 * as headlights.lightson and dragable.racevar outlive a test's objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : SceneTest
{
	/// <summary>
	/// Shared by both steering tests: a controller on an object tagged "bus" and a changecontrol
	/// button under the name the toggle test looks up.
	/// </summary>
	static RCCCarControllerV2 Bus()
	{
		var controller = Make("bus", "bus").AddComponent<RCCCarControllerV2>();
		Make("control change Button").AddComponent<changecontrol>();
		return controller;
	}

	[Fact]
	public void PauseStopsTheGameAndHidesTheSteeringThenResumes()
	{
		var controller = Bus();
		controller.steering = true;
		var pause = Make("PauseScript").AddComponent<PauseScript>();
		pause.pausemenu = Make("pausemenu");
		pause.pausemenu.SetActive(false);
		Engine.Frame(0.1f);

		// The first press is expected to show the menu, stop time and sound and turn steering off;
		// the second is checked only for time, sound and the menu.
		pause.pause();
		Assert.True(pause.pausemenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(controller.steering);

		pause.pause();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(pause.pausemenu.activeSelf);
	}

	[Fact]
	public void ControlButtonTogglesTheSteering()
	{
		var controller = Bus();
		var button = GameObject.Find("control change Button").GetComponent<changecontrol>();
		// steering starts false, the field default, so one press is expected to turn it on.
		button.changeControl1();
		Assert.True(controller.steering);
		button.changeControl1();
		Assert.False(controller.steering);
	}

	[Fact]
	public void GearsSwapTheirPedalsAndPedalsSetRace()
	{
		var gears = Make("Gearmanager").AddComponent<Gearmanager>();
		gears.R = Make("R");
		gears.D = Make("D");
		gears.Brake = Make("Brake");
		gears.Race = Make("Race");
		// forward and backgear each switch one pair of the four objects on and the other pair off.
		gears.forward();
		Assert.True(gears.D.activeSelf && gears.Race.activeSelf);
		Assert.False(gears.R.activeSelf || gears.Brake.activeSelf);
		gears.backgear();
		Assert.True(gears.R.activeSelf && gears.Brake.activeSelf);
		Assert.False(gears.D.activeSelf || gears.Race.activeSelf);

		var pedal = Make("pedal").AddComponent<dragable>();
		Engine.Frame(0.1f);
		pedal.race();
		Assert.True(dragable.racevar);
		pedal.brake();
		Assert.False(dragable.racevar);
	}

	[Fact]
	public void HeadlightButtonSwitchesTheLightsNextFrame()
	{
		// Reset first because the static may still be on from an earlier test.
		headlights.lightson = false;
		var button = Make("headlights").AddComponent<headlights>();
		var light = Make("headlight").AddComponent<Light>();
		light.gameObject.AddComponent<headlightmaNAGER>();
		Engine.Frame(0.1f);
		Assert.False(light.enabled);
		button.lights();
		// The light is checked only after a frame has run past each press.
		Engine.Frame(0.1f);
		Assert.True(light.enabled);
		button.lights();
		Engine.Frame(0.1f);
		Assert.False(light.enabled);
	}

	[Fact]
	public void IndicatorShowsTheMSideThenHidesIt()
	{
		var indicator = Make("indicator").AddComponent<indicator>();
		// Each public field of indicator gets a new object named after it, so every public field
		// must be a GameObject or SetValue throws.
		foreach (var field in typeof(indicator).GetFields())
			field.SetValue(indicator, Make(field.Name));
		foreach (var side in new[] { indicator.m, indicator.other1 })
		{
			side.AddComponent<Animator>().enabled = false;
			side.AddComponent<Image>();
		}
		var mSide = new[] { indicator.mi, indicator.doubledeckerMi, indicator.PLayerMi, indicator.GreenBusMi };
		// One starts hidden so the first indi call is seen to switch it on.
		indicator.mi.SetActive(false);
		indicator.indi();
		Assert.All(mSide, o => Assert.True(o.activeSelf));
		Assert.All(new[] { indicator.oi, indicator.doubledecker0i, indicator.Player0i, indicator.GreenBus0i }, o => Assert.False(o.activeSelf));
		Assert.True(indicator.m.GetComponent<Animator>().enabled);

		indicator.indi();
		Assert.All(mSide, o => Assert.False(o.activeSelf));
		Assert.False(indicator.m.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void CameraButtonSwapsOrbitAndCarCamera()
	{
		var cameras = Make("changecam").AddComponent<changecam>();
		cameras.rcccam = Make("rcccam");
		cameras.orbitcam = Make("orbitcam", active: false);
		Engine.Frame(0.1f);
		cameras.changecam1();
		Assert.True(cameras.orbitcam.activeSelf);
		Assert.False(cameras.rcccam.activeSelf);
		cameras.changecam1();
		Assert.False(cameras.orbitcam.activeSelf);
		Assert.True(cameras.rcccam.activeSelf);
	}

	[Fact]
	public void MinimapHidesAfterStartThenToggles()
	{
		var map = Make("minimap", "map");
		var button = Make("hidemap").AddComponent<hidemap>();
		// The map should still show at 1.5 s and be hidden by 1.7 s.
		Run(1.5f);
		Assert.True(map.activeSelf);
		Run(0.2f);
		Assert.False(map.activeSelf);
		button.hidemap1();
		Assert.True(map.activeSelf);
		button.hidemap1();
		Assert.False(map.activeSelf);
	}

	[Fact]
	public void EngineStartRestoresSoundAndTheCanvas()
	{
		var canvas = Make("RCCCanvas");
		var starter = Make("carstart").AddComponent<carstart>();
		starter.audio = starter.gameObject.AddComponent<AudioSource>();
		Run(0.3f);
		Assert.False(canvas.activeSelf);
		Assert.Equal(0, AudioListener.volume);

		// Sound is expected back at once, while the canvas comes back between 0.4 s and 0.6 s
		// later and the starter object hides itself.
		starter.start1();
		Assert.Equal(1, AudioListener.volume);
		Run(0.4f);
		Assert.False(canvas.activeSelf);
		Run(0.2f);
		Assert.True(canvas.activeSelf);
		Assert.False(starter.gameObject.activeSelf);
	}
}
