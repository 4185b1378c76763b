using EVP;
using UnityEngine;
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
		Run(0.3f);
		Assert.Equal(new Vector3(10, 0, 20), bus.transform.position);
		Assert.True(level.L1.activeSelf);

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
		Run(5.5f);
		Assert.Equal(14, PlayerPrefs.GetInt("unlock"));

		sceneManager.level = 14;
		Engine.Frame(0.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("unlock"));

		sceneManager.level = 13;
		Engine.Frame(0.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("unlock"));
	}
}
