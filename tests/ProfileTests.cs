/*
 * Checks the profile and settings screens. Labels show values read from PlayerPrefs. A
 * levelSettings toggle flips its stored 0/1 setting, shows or hides its line renderer and shifts
 * its offset, and a test button overwrites the coin count. Toggle() pairs each toggle with an
 * object named Line plus the setting key.
 */
using UnityEngine;
using Xunit;

public class ProfileTests
{
	static GameObject Toggle(string param)
	{
		GameObject line = Scene.Make("Line" + param);
		line.Add<Renderer>();
		GameObject toggle = Scene.Clickable(param, 0, 0);
		toggle.Add<levelSettings>(s => { s.Param = param; s.Line = line; });
		return toggle;
	}

	[Fact]
	public void ProfileShowsStoredValuesAndAToggleFlipsItsSetting()
	{
		Host.Reset("Menu_Settings");
		PlayerPrefs.SetString("UserName", "Deer");
		PlayerPrefs.SetInt("HighScore", 1234);
		PlayerPrefs.SetInt("Coins", 40);
		PlayerPrefs.SetInt("b2", 3);
		PlayerPrefs.SetInt("VolMusic", 1);
		GameObject name = Scene.Label("Name"), best = Scene.Label("Best"), coins = Scene.Label("Coins"), boosters = Scene.Label("Boosters");
		name.Add<DisplayUserName>();
		best.Add<DisplayUserScore>();
		// Given the Coins key and the Int type, the same DisplayUserName component shows an
		// integer preference instead of the user name.
		coins.Add<DisplayUserName>(d => { d.StringName = "Coins"; d.Int_Float_String = "Int"; });
		boosters.Add<DisplayBoosterCount>(d => d.BoosterID = 2);
		GameObject music = Toggle("VolMusic");
		Host.Frame();
		Assert.Equal("Deer", name.Text());
		Assert.Equal("1234", best.Text());
		Assert.Equal("40", coins.Text());
		Assert.Equal("3", boosters.Text());
		// With VolMusic at 1 the line is hidden; after one click the value is 0, the line shows
		// and the offset moves to (0.75, 0).
		Assert.False(GameObject.Find("LineVolMusic").renderer.enabled);

		Scene.ClickOn(music);
		Assert.Equal(0, PlayerPrefs.GetInt("VolMusic"));
		Assert.True(GameObject.Find("LineVolMusic").renderer.enabled);
		Assert.Equal(new Vector2(0.75f, 0), music.Offset());
		// Waiting 0.2 seconds lets the second click count, flipping the value back to 1.
		Host.Run(0.2f);
		Scene.ClickOn(music);
		Assert.Equal(1, PlayerPrefs.GetInt("VolMusic"));
		Assert.False(GameObject.Find("LineVolMusic").renderer.enabled);
	}

	[Fact]
	public void ToggleFlipsAtMostOncePerTenthOfASecond()
	{
		Host.Reset("Menu_Settings");
		GameObject sound = Toggle("VolSound");
		Host.Frame();
		Assert.True(GameObject.Find("LineVolSound").renderer.enabled);
		// VolSound is not set here and its line starts shown; two clicks in one frame leave it at
		// 1, so only the first counted, and after 0.1 seconds a third click flips it to 0.
		Scene.ClickOn(sound);
		Scene.ClickOn(sound);
		Assert.Equal(1, PlayerPrefs.GetInt("VolSound"));
		Host.Run(0.1f);
		Scene.ClickOn(sound);
		Assert.Equal(0, PlayerPrefs.GetInt("VolSound"));
	}

	[Fact]
	public void TestCoinsButtonSetsTheCoins()
	{
		Host.Reset("Menu_Main");
		PlayerPrefs.SetInt("Coins", 30);
		GameObject add = Scene.Clickable("AddCoins", 0, 0);
		add.Add<fake_add_coins>();
		Scene.ClickOn(add);
		// The stored 30 coins are replaced by 100000, not added to.
		Assert.Equal(100000, PlayerPrefs.GetInt("Coins"));
	}
}
