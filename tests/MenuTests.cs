using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuButtonGoesThroughTheLoadingScene()
	{
		Host.Reset("Menu_Main");
		Host.SceneLoaded = level => { if (level == "loading") Scene.Make("Loader").Add<loading>(); };
		Scene.Make("Main").Add<main>();
		GameObject play = Scene.Clickable("Play", 100, 100);
		play.Add<Button>(b => { b.Link = "Menu_Upgrades"; b.SkipLoadingScreen = false; });
		Host.Frame();
		Assert.Equal("Level_01", PlayerPrefs.GetString("levelToLoad"));

		Host.Hover(new Vector2(100, 100));
		Host.Frame();
		Assert.Equal(new Vector2(0.125f, 0), play.Offset());
		Scene.ClickOn(play);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal("Menu_Upgrades", PlayerPrefs.GetString("levelToLoad"));

		Host.Run(0.9f);
		Assert.Equal("loading", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu_Upgrades", Application.loadedLevelName);
	}
}
