/*
 * Drives the upgrades menu. Selecting an upgrade fills in its title, description, price, icon and
 * progress bar, and buying raises its stored level and spends coins until it reaches MAX. Clicking
 * a locked upgrade clears the selection. UpgradesScreen() sets the coins and the levels of
 * upgrades 1 and 2, builds the buttons and panels, and runs one frame so they have read
 * PlayerPrefs before any click.
 */
using UnityEngine;
using Xunit;

public class UpgradeTests
{
	static void UpgradesScreen(int coins, int level2)
	{
		Host.Reset("Menu_Upgrades");
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.SetInt("Upgrade1", 1);
		PlayerPrefs.SetInt("Upgrade2", level2);
		// Upgrade 1 is selected before the screen starts.
		ListOfUpgrades.SelectedUpgrade = 1;
		Scene.Make("Strings").Add<UIStrings>();
		Scene.Make("Upgrades").Add<ListOfUpgrades>();
		for (int n = 1; n <= 2; n++)
		{
			int number = n;
			GameObject icon = Scene.Make("Icon" + n), marker = Scene.Make("Marker" + n);
			icon.Add<Renderer>();
			marker.Add<Renderer>();
			// number is a copy of n so each lambda keeps its own upgrade number.
			Scene.Clickable("Upgrade" + n, 20 * n, 0).Add<Button_Upgrade>(b =>
			{
				b.UpgradeNumber = number;
				b.LevelTxt = Scene.Label("Level" + number);
				b.UpgradeIcon = icon;
				b.LockIcon = Scene.Make("Lock" + number);
				b.AvailableMarker = marker;
			});
		}
		Scene.Clickable("Buy", 100, 0).Add<Button_Buy>();
		Scene.Make("Info").Add<Upgrade_Info>(i => { i.Price = Scene.Label("Price"); i.Title = Scene.Label("Title"); i.Description = Scene.Label("Description"); });
		GameObject bar = Scene.Make("Bar");
		bar.Clip("upgrade_progress", 1f);
		bar.Add<Upgrade_Bar>(b => { b.Bar = Scene.Clickable("Frame", 0, 300); b.Fill1 = Scene.Clickable("Fill1", 0, 400); b.Fill2 = Scene.Clickable("Fill2", 0, 500); });
		GameObject shown = Scene.Make("Shown");
		shown.Add<Renderer>();
		shown.Add<Upgrade_Icon>(i => i.IconNumber = 2);
		GameObject available = Scene.Make("Available");
		available.Add<Renderer>();
		available.Add<RemoveUpgradeMarker>();
		Host.Frame();
	}

	static string Text(string name) { return GameObject.Find(name).Text(); }

	[Fact]
	public void SelectedUpgradeShowsItsInfoAndBuyingRaisesItsLevel()
	{
		UpgradesScreen(20000, 1);
		Scene.ClickOn(GameObject.Find("Upgrade2"));
		Assert.Equal(UIStrings.LocStringContainerEn[10], Text("Title"));
		Assert.Equal(UIStrings.LocStringContainerEn[18], Text("Description"));
		// Upgrade 2 at level 1 shows strings 10 and 18, a price of 1000, its icon and the first
		// bar fill.
		Assert.Equal("1000", Text("Price"));
		Assert.True(GameObject.Find("Shown").renderer.enabled);
		Assert.True(GameObject.Find("Fill1").renderer.enabled);

		Scene.ClickOn(GameObject.Find("Buy"));
		Assert.Equal(2, PlayerPrefs.GetInt("Upgrade2"));
		// The first purchase takes 20000 coins down to 19000 and sets level 2. The next two clicks
		// end at level 3 with 13000 left, showing MAX and an empty price.
		Assert.Equal(19000, PlayerPrefs.GetInt("Coins"));
		Scene.ClickOn(GameObject.Find("Buy"));
		Scene.ClickOn(GameObject.Find("Buy"));
		Assert.Equal(3, PlayerPrefs.GetInt("Upgrade2"));
		Assert.Equal(13000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("MAX", Text("Level2"));
		Assert.Equal(string.Empty, Text("Price"));
		Assert.NotNull(GameObject.Find("Available"));
		Host.Run(0.3f);
		// With coins left, the Available marker is shown after 0.3 seconds.
		Assert.True(GameObject.Find("Available").renderer.enabled);
	}

	[Fact]
	public void LockedUpgradeSelectsNothingAndTheMarkerGoesWhenNothingIsAffordable()
	{
		UpgradesScreen(50, 0);
		// With Upgrade2 at 0, its lock stays and its icon is removed, while upgrade 1 loses its
		// lock.
		Assert.Null(GameObject.Find("Lock1"));
		Assert.NotNull(GameObject.Find("Lock2"));
		Assert.Null(GameObject.Find("Icon2"));
		Scene.ClickOn(GameObject.Find("Upgrade2"));
		Assert.Equal(0, ListOfUpgrades.SelectedUpgrade);
		// Clicking a locked upgrade sets the selection to 0 and shows strings 69 and 70 with no
		// price, and the Buy button's offset becomes (0.75, 1).
		Assert.Equal(UIStrings.LocStringContainerEn[69], Text("Title"));
		Assert.Equal(UIStrings.LocStringContainerEn[70], Text("Description"));
		Assert.Equal(string.Empty, Text("Price"));
		Assert.Equal(new Vector2(0.75f, 1), GameObject.Find("Buy").Offset());
		Host.Run(0.3f);
		// With only 50 coins, the Available marker object is gone after 0.3 seconds.
		Assert.Null(GameObject.Find("Available"));
	}
}
