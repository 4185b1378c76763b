using UnityEngine;
using Xunit;

public class ControlTests : SceneTest
{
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
}
