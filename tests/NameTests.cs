/*
 * Builds the new-user screen with a name field and a save button, then types a name and checks how
 * it is cleaned and what saving writes into a fresh profile.
 */
using UnityEngine;
using Xunit;

public class NameTests
{
	static GameObject Screen(string level)
	{
		Host.Reset(level);
		// UserName is static, so it is emptied before each screen is built.
		enterYourName.UserName = string.Empty;
		PlayerPrefs.SetInt("Coins", 50);
		PlayerPrefs.SetString("Stale", "old profile");
		Scene.Make("Strings").Add<UIStrings>();
		Scene.Make("Name").Add<enterYourName>(e => e.MenuSkin = new GUISkin());
		Scene.Make("Check").Add<CheckPlayerName>();
		GameObject save = Scene.Clickable("Save", 900, 100);
		save.Add<TextMesh>();
		save.Add<saveNameButton>(s => s.TitleText = Scene.Label("Title"));
		return save;
	}

	[Fact]
	public void TypedNameIsCleanedAndSavedAsANewProfile()
	{
		GameObject save = Screen("Menu_UserNew");
		// The 50 coins set above are already gone, and VolMusic is 1, before any frame has run.
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("VolMusic"));
		Host.Run(0.2f);
		Assert.Equal(UIStrings.LocStringContainerEn[58], GameObject.Find("Title").Text());
		Assert.Equal(string.Empty, save.Text());
		// With no name typed, saving stays on this screen.
		Scene.ClickOn(save);
		Assert.Equal("Menu_UserNew", Application.loadedLevelName);

		Host.Click(new Vector2(512, 384));
		Host.Type("Deer Олень_1!");
		// Typed "Deer Олень_1!" is kept as "Deer Олень1": letters, digits and the space stay,
		// while _ and ! are dropped.
		Host.Run(0.1f);
		Assert.Equal("Deer Олень1", enterYourName.UserName);
		Assert.Equal(UIStrings.LocStringContainerEn[60], save.Text());

		// Saving a valid name opens Menu_Register and writes a new profile. It sets the first-run
		// flag, zero high score and upgrades, and sound on, and removes the Stale key.
		Scene.ClickOn(save);
		Assert.Equal("Menu_Register", Application.loadedLevelName);
		Assert.Equal("Deer Олень1", PlayerPrefs.GetString("UserName"));
		Assert.Equal(1, PlayerPrefs.GetInt("NotFirstRUN"));
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("VolSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Upgrade6", -1));
		Assert.Equal("gone", PlayerPrefs.GetString("Stale", "gone"));
	}
}
