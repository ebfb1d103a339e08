/*
 * Builds a customize menu from scratch and drives it with clicks, reading back labels, textures,
 * coins and the stored state string. The menu has a ListOfItems with texture arrays and two
 * meshes, three tabs each owning a set, skin items in the first set, a bag item in the second, and
 * an Apply button. ListOfItems.SelectedType and Customize_Tab.ActiveTab are set by hand because
 * static fields keep their values from one test to the next. The state string holds two digits per
 * field: applying skin 2 turns "010101" into "020101", and bag 3 then gives "020301".
 */
using UnityEngine;
using Xunit;

public class CustomizeTests
{
	/// <summary>
	/// Fourteen distinct textures, so a test can tell by reference which array slot a mesh
	/// received.
	/// </summary>
	static Texture[] Textures()
	{
		var textures = new Texture[14];
		for (int i = 0; i < textures.Length; i++) textures[i] = new Texture();
		return textures;
	}

	/// <summary>
	/// An item sits at y = 20 × type inside its set, with its lock and thumbnail as separate
	/// objects in that set. The second test shows that unlocked items hide the lock and locked ones
	/// hide the thumbnail.
	/// </summary>
	static GameObject Item(string name, int id, int type, float x, GameObject set)
	{
		GameObject thumbnail = Scene.Make(name + "Thumbnail", 0, -200, 1, set);
		thumbnail.Add<Renderer>();
		GameObject item = Scene.Clickable(name, x, 20 * type, set);
		item.Add<Customize_Item>(i => { i.ID = id; i.Type = type; i.Lock = Scene.Make(name + "Lock", 0, -200, 1, set); i.Tumbnail = thumbnail; });
		return item;
	}

	static ListOfItems CustomizeScreen()
	{
		Host.Reset("Menu_Customize");
		PlayerPrefs.SetInt("Coins", 20000);
		ListOfItems.SelectedType = 1;
		Customize_Tab.ActiveTab = 1;
		Scene.Make("Strings").Add<UIStrings>();
		GameObject deer = Scene.Make("DeerMesh"), bag = Scene.Make("BagMesh");
		deer.Add<Renderer>();
		bag.Add<Renderer>();
		ListOfItems list = Scene.Make("ListOfItems").Add<ListOfItems>(l =>
		{
			l.SkinArray = Textures();
			l.BagArray = Textures();
			l.DeerMesh = deer;
			l.BagMesh = bag;
			l.priceObject = Scene.Label("Price");
			l.titleObject = Scene.Label("Title");
			l.titleTabObject = Scene.Label("Tab");
		});
		for (int n = 1; n <= 3; n++)
		{
			int id = n;
			GameObject icon = Scene.Make("Icon" + n), set = Scene.Make("Set" + n);
			icon.Add<Renderer>();
			Scene.Clickable("Tab" + n, 20 * n, 100).Add<Customize_Tab>(t => { t.TabID = id; t.Icon = icon; t.Set = set; });
		}
		Item("Skin2", 2, 1, 20, GameObject.Find("Set1"));
		Item("Skin5", 5, 1, 40, GameObject.Find("Set1"));
		Item("Bag3", 3, 2, 20, GameObject.Find("Set2"));
		Scene.Clickable("Apply", 100, 0).Add<Button_Apply>();
		// One frame lets the components set themselves up before the first click.
		Host.Frame();
		return list;
	}

	[Fact]
	public void AppliedItemIsBoughtOnceEquippedAndStored()
	{
		ListOfItems list = CustomizeScreen();
		Assert.Equal(UIStrings.LocStringContainerEn[79], GameObject.Find("Title").Text());
		Assert.Equal(UIStrings.LocStringContainerEn[75], GameObject.Find("Tab").Text());
		Scene.ClickOn(GameObject.Find("Skin2"));
		Assert.Equal("5000", GameObject.Find("Price").Text());
		Assert.Equal(UIStrings.LocStringContainerEn[80], GameObject.Find("Title").Text());
		Assert.Same(list.SkinArray[2], GameObject.Find("DeerMesh").renderer.material.mainTexture);
		// Apply is pressed twice, yet the coins fall by one price only: 20000 − 5000 = 15000.
		Scene.ClickOn(GameObject.Find("Apply"));
		Scene.ClickOn(GameObject.Find("Apply"));
		Assert.Equal(15000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("020101", PlayerPrefs.GetString("currentState"));

		// After switching to the second tab, Set1 is no longer live, so its items cannot be found.
		Scene.ClickOn(GameObject.Find("Tab2"));
		Host.Frame();
		Assert.Null(GameObject.Find("Skin2"));
		Assert.Equal(UIStrings.LocStringContainerEn[76], GameObject.Find("Tab").Text());
		Scene.ClickOn(GameObject.Find("Bag3"));
		Scene.ClickOn(GameObject.Find("Apply"));
		Assert.Equal(10000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("020301", ListOfItems.currentState);
		// The skin chosen earlier stays on the deer while only the bag texture changes.
		Assert.Same(list.SkinArray[2], GameObject.Find("DeerMesh").renderer.material.mainTexture);
		Assert.Same(list.BagArray[3], GameObject.Find("BagMesh").renderer.material.mainTexture);
	}

	[Fact]
	public void LockedItemSelectsNothingAndCannotBeApplied()
	{
		CustomizeScreen();
		Assert.Null(GameObject.Find("Skin5Thumbnail"));
		Assert.Null(GameObject.Find("Skin2Lock"));
		// Clicking the locked item leaves SelectedItem at 0 with no price. Apply then spends
		// nothing, and the state keeps its starting value.
		Scene.ClickOn(GameObject.Find("Skin5"));
		Assert.Equal(0, ListOfItems.SelectedItem);
		Assert.Equal(string.Empty, GameObject.Find("Price").Text());
		Scene.ClickOn(GameObject.Find("Apply"));
		Assert.Equal(20000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("010101", ListOfItems.currentState);
	}
}
