using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
	sceneManager MainMenu()
	{
		var menu = Make("sceneManager").AddComponent<sceneManager>();
		menu.loading = Make("loading");
		menu.loading.SetActive(false);
		menu.MenuPanel = Make("MenuPanel");
		menu.setting = Make("setting");
		menu.carrearselection = Make("carrearselection");
		Engine.Frame(0.1f);
		return menu;
	}

	[Fact]
	public void MissionsLoadTheirSceneWithTheirLevel()
	{
		var menu = MainMenu();
		menu.mission1();
		Assert.True(menu.loading.activeSelf);
		Assert.Equal("scene 1", SceneManager.GetActiveScene().name);
		Assert.Equal(1, sceneManager.level);

		menu = MainMenu();
		menu.mission14();
		Assert.Equal("NewDemo", SceneManager.GetActiveScene().name);
		Assert.Equal(14, sceneManager.level);
	}
}
