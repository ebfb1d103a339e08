/*
 * Runs a full level up to a shop stand. The deer should halt and the shop screen should open with
 * the first tab's text. A booster can then be bought with coins, and closing the screen lets the
 * deer go on with its owned boosters applied to score and display. ShopScreen() and
 * ActiveBoosters() build the prefab clones that the shop object is given. A second shop with
 * showScreen false acts as a gate that opens no screen. The second test covers transferBoosters
 * carrying stored boosters into a later level after a delay.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	static GameObject ShopScreen()
	{
		GameObject screen = Host.Prefab("ShopScreen"), sound = Host.Prefab("Sound");
		for (int id = 1; id <= 3; id++)
		{
			int tab = id;
			GameObject icon = Scene.Make("Icon" + tab, 0f, 0f, 1f, screen);
			icon.Add<Renderer>();
			// The tabs sit at x -30, -15 and 0 on the screen; tab is a copy of id so each lambda
			// keeps its own number.
			Scene.Clickable("Tab" + tab, -45f + 15f * tab, 100f, screen).Add<booster_tab>(t => { t.TabID = tab; t.Icon = icon; });
		}
		Scene.Make("Texts", 0f, 150f, 1f, screen).Add<BoosterText>(t =>
		{
			t.TitleText = Scene.Label("Title", screen);
			t.DescriptionText = Scene.Label("Description", screen);
			t.TitlePriceText = Scene.Label("Price", screen);
		});
		Scene.Clickable("Buy", 15f, 100f, screen).Add<Button_BuyBooster>(b => b.SoundFx = sound);
		Scene.Clickable("Close", 30f, 100f, screen).Add<Button_CloseShop>(b => { b.ShopScreen = screen; b.SoundFx = sound; });
		return screen;
	}

	static GameObject ActiveBoosters()
	{
		GameObject display = Host.Prefab("Boosters");
		for (int id = 1; id <= 3; id++)
		{
			int booster = id;
			GameObject shown = Scene.Make("Booster" + booster, 0f, 200f, 1f, display);
			shown.Add<Renderer>();
			shown.Add<Display_ActivatedBoosters>(d => d.ID = booster);
		}
		return display;
	}

	[Fact]
	public void ShopStopsTheDeerSellsBoostersAndAppliesThemOnLeaving()
	{
		Host.Reset("Level_01");
		PlayerPrefs.SetInt("Coins", 10000);
		PlayerPrefs.SetInt("b1", 1);
		PlayerPrefs.SetInt("VolMusic", 4);
		PlayerPrefs.SetInt("VolSound", 4);
		// The first tab starts active, so the opening title is string 62.
		booster_tab.ActiveTab = 1;
		Scene.Make("Strings").Add<UIStrings>();
		GameObject deer = Program.BuildLevel();
		GameObject stand = Scene.Make("Shop", 40f, 0f, 4f);
		stand.Add<Collider>();
		// The stand at x 40 gets both built screens; the gate at x 70 shows none.
		stand.Add<shop>(s => { s.ShopScreen = ShopScreen(); s.DisplayBoosters = ActiveBoosters(); });
		GameObject gate = Scene.Make("Gate", 70f, 0f, 4f);
		gate.Add<Collider>();
		gate.Add<shop>(s => s.showScreen = false);

		Host.Run(5.5f);
		// By 5.5 seconds the deer is at the stand with direction 0, and a further second moves it
		// less than 0.001.
		Assert.Equal(0f, PlatformerController.direction, 3);
		float stoppedAt = deer.transform.position.x;
		Host.Run(1f);
		Assert.Equal(stoppedAt, deer.transform.position.x, 3);
		Assert.NotNull(GameObject.Find("ShopScreen(Clone)"));
		Assert.Equal(UIStrings.LocStringContainerEn[62], GameObject.Find("Title").Text());

		Scene.ClickOn(GameObject.Find("Tab2"));
		Host.Frame();
		Assert.Equal(UIStrings.LocStringContainerEn[63], GameObject.Find("Title").Text());
		Assert.Equal(UIStrings.LocStringContainerEn[66], GameObject.Find("Description").Text());
		// Tab 2 shows strings 63 and 66 and costs 5000, so buying it takes the 10000 coins down to
		// 5000 and sets b2 to 1.
		Assert.Equal("5000", GameObject.Find("Price").Text());
		Scene.ClickOn(GameObject.Find("Buy"));
		Assert.Equal(1, PlayerPrefs.GetInt("b2"));
		Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));

		Scene.ClickOn(GameObject.Find("Close"));
		Assert.Null(GameObject.Find("ShopScreen(Clone)"));
		Host.Run(1f);
		Assert.True(deer.transform.position.x > 43f);
		// Leaving the stand applies booster 1, owned through b1, and booster 2, just bought. Both
		// stored counts drop to 0 and the multiplier becomes 1.2. The score is then about 1.2
		// times the deer's x plus 600, and music and sound stay at the stored 4.
		Assert.True(shop.Booster1 && shop.Booster2 && !shop.Booster3);
		Assert.Equal((4f, 4f), (levelAttributes.VolMusic, levelAttributes.VolSound));
		Assert.Equal(0, PlayerPrefs.GetInt("b1") + PlayerPrefs.GetInt("b2"));
		Assert.Equal(1.2f, levelAttributes.ScoreMultiplier, 3);
		Assert.InRange(levelAttributes.score, deer.transform.position.x * 1.2f + 599, deer.transform.position.x * 1.2f + 601);
		Host.Frame();
		// Applied boosters show at offset (0, 0), and the unused third shows at (0, -0.5).
		Assert.Equal(new Vector2(0f, 0f), GameObject.Find("Booster1").Offset());
		Assert.Equal(new Vector2(0f, 0f), GameObject.Find("Booster2").Offset());
		Assert.Equal(new Vector2(0f, -0.5f), GameObject.Find("Booster3").Offset());

		// A later exit, with no booster left to spend, applies none again.
		while (deer.transform.position.x < 75f) Host.Frame();
		// The score still follows 1.2 times x plus about 600, so the bonus is not counted a second
		// time.
		Assert.Equal(1.2f, levelAttributes.ScoreMultiplier, 3);
		Assert.InRange(levelAttributes.score, deer.transform.position.x * 1.2f + 599, deer.transform.position.x * 1.2f + 601);
	}

	[Fact]
	public void LaterLevelsKeepBoostersTwoAndThree()
	{
		Host.Reset("Level_02");
		PlayerPrefs.SetInt("booster2", 1);
		PlayerPrefs.SetInt("booster3", 1);
		PlayerPrefs.SetInt("Upgrade4", 2);
		levelAttributes.ScoreMultiplier = 1f;
		Scene.Make("Boosters").Add<transferBoosters>();
		// At 0.9 seconds nothing has changed. By 1.1 seconds, with booster2, booster3 and Upgrade4
		// at 2 stored, the multiplier is 1.2 and both the time scale and module.MaxTimeScale are
		// 1.15.
		Host.Run(0.9f);
		Assert.Equal(1f, levelAttributes.ScoreMultiplier);
		Host.Run(0.2f);
		Assert.Equal(1.2f, levelAttributes.ScoreMultiplier, 3);
		Assert.Equal(1.15f, Time.timeScale);
		Assert.Equal(1.15f, module.MaxTimeScale);
	}
}
