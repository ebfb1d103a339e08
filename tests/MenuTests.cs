/*
 * Builds menu scenes from single components and drives them with hover, click and touch input. It
 * checks where each button leads, how it reacts to hover, and how the loading scene picks and
 * opens the next level.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuButtonGoesThroughTheLoadingScene()
	{
		Host.Reset("Menu_Main");
		// Whenever the loading scene is entered, this hook adds its loader, so a click can be
		// carried on to its target.
		Host.SceneLoaded = level => { if (level == "loading") Scene.Make("Loader").Add<loading>(); };
		PlayerPrefs.SetInt("Coins", 5);
		Time.timeScale = 0.5f;
		Scene.Make("FirstRun").Add<firstRun>();
		Scene.Make("Main").Add<main>();
		Scene.Make("Speed").Add<timescale>();
		GameObject play = Scene.Clickable("Play", 100, 100);
		play.Add<Button>(b => { b.Link = "Menu_Upgrades"; b.SkipLoadingScreen = false; });
		// One frame of setup picks Level_01 as the next level, deletes Coins and resets timeScale
		// from 0.5 to 1.
		Host.Frame();
		Assert.Equal("Level_01", PlayerPrefs.GetString("levelToLoad"));
		Assert.Equal(-1, PlayerPrefs.GetInt("Coins", -1));
		Assert.Equal(1f, Time.timeScale);

		Host.Hover(new Vector2(100, 100));
		Host.Frame();
		// Hovering the button shifts its texture offset by 0.125 in x.
		Assert.Equal(new Vector2(0.125f, 0), play.Offset());
		Scene.ClickOn(play);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal("Menu_Upgrades", PlayerPrefs.GetString("levelToLoad"));

		// The loading scene waits about a second: it is still loading at 0.9 s and shows
		// Menu_Upgrades by 1.1 s.
		Host.Run(0.9f);
		Assert.Equal("loading", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu_Upgrades", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsQuitOpenAUrlOrLoadDirectly()
	{
		Host.Reset("Menu_Main");
		Scene.Clickable("Quit", 0, 0).Add<Button>(b => b.CloseButton = true);
		Scene.Clickable("Site", 20, 0).Add<bu>(b => { b.Link = "http://localhost/"; b.WebLink = true; b.closeButton = true; });
		GameObject back = Scene.Clickable("Back", 40, 0);
		back.renderer.material.color = new Color(0f, 1f, 0f, 1f);
		back.Add<bu>(b => { b.Link = "Menu_Main"; b.Color1 = Color.black; });
		Host.Frame();
		Scene.ClickOn(GameObject.Find("Quit"));
		Assert.True(Host.QuitRequested);
		Host.QuitRequested = false;
		Scene.ClickOn(GameObject.Find("Site"));
		// The web link opens its address and, although closeButton is set, does not quit.
		Assert.Equal("http://localhost/", Host.OpenedURL);
		Assert.False(Host.QuitRequested);

		// On the hovered frame the scale grows from 10 to 11 and the colour becomes Color1. On the
		// next frame both return to their earlier values.
		Host.Hover(new Vector2(40, 0));
		Host.Frame();
		Assert.Equal(11f, back.transform.localScale.x, 3);
		Assert.Equal(Color.black, back.renderer.material.color);
		Host.Frame();
		Assert.Equal(10f, back.transform.localScale.x, 3);
		Assert.Equal(new Color(0f, 1f, 0f, 1f), back.renderer.material.color);

		// Clicking a bu resets timeScale to 1 before loading Menu_Main directly.
		Time.timeScale = 1.2f;
		Scene.ClickOn(back);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Menu_Main", Application.loadedLevelName);
		// A Button given only a Link loads it at once, without the loading scene.
		Scene.Clickable("Play", 60, 0).Add<Button>(b => b.Link = "Level_01");
		Scene.ClickOn(GameObject.Find("Play"));
		Assert.Equal("Level_01", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingSceneOpensLevel02ForLevel04AndRemovesItsAnimationOnceListed()
	{
		Host.Reset("loading");
		PlayerPrefs.SetString("levelToLoad", "Level_04");
		// Even with timeScale at 0, the loading scene reaches Level_02 after 1.1 s.
		Time.timeScale = 0f;
		GameObject list = Scene.Label("List");
		list.GetComponent<TextMesh>().text = "_";
		GameObject spinner = Scene.Make("Spinner");
		// The spinner stays while the list reads "_" and is removed on the first frame after it
		// holds an entry.
		spinner.Add<DestroyLoadingAnimation>(d => d.ListMesh = list);
		Scene.Make("Loader").Add<loading>();
		Host.Run(0.5f);
		Assert.False(spinner == null);
		list.GetComponent<TextMesh>().text = "1. Deer";
		Host.Frame();
		Assert.True(spinner == null);
		Host.Run(0.6f);
		Assert.Equal("Level_02", Application.loadedLevelName);
	}

	[Fact]
	public void TouchReachesTheButtonUnderIt()
	{
		Host.Reset("Menu_Main");
		GameObject camera = Scene.Make("Camera", 0, 0);
		// The camera stands at z = −10, so its rays meet the buttons' boxes ahead of it.
		camera.transform.position = new Vector3(0, 0, -10);
		camera.Add<Camera>();
		camera.Add<TouchRaycast>();
		Scene.Clickable("Play", 100, 100).Add<bu>(b => b.Link = "Level_01");
		Scene.Clickable("Upgrades", 120, 100).Add<bu>(b => b.Link = "Menu_Upgrades");
		Host.Frame();
		// A touch that only moves does nothing; a touch that begins over Play loads its level.
		Host.Touch(TouchPhase.Moved, new Vector2(120, 100));
		Host.Frame();
		Assert.Equal("Menu_Main", Application.loadedLevelName);
		Host.Touch(TouchPhase.Began, new Vector2(100, 100));
		Host.Frame();
		Assert.Equal("Level_01", Application.loadedLevelName);
	}
}
