/// <summary>
/// Holds the customization textures, prices and selection state, and previews the choice on the
/// deer and bag meshes. In LateUpdate, SelectedType (set by the active Customize_Tab) decides which
/// category shows SelectedItem; the other categories show their saved choice from currentState. It
/// also works out currentPrice, which is 0 when the item's "Item…" PlayerPrefs flag is 1, and
/// writes the price, item title and tab title, looking the names up in the UIStrings tables by
/// index.
/// </summary>
[System.Serializable]
public class ListOfItems : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture[] SkinArray;
	public UnityEngine.Texture[] BagArray;
	[System.NonSerialized]
	public static int SelectedItem = 1;
	[System.NonSerialized]
	public static int SelectedType = 1;
	[System.NonSerialized]
	public static string currentState = "010101";
	
	public UnityEngine.GameObject DeerMesh;
	public UnityEngine.GameObject BagMesh;
	public UnityEngine.GameObject priceObject;
	public UnityEngine.GameObject titleObject;
	public UnityEngine.GameObject titleTabObject;
	
	[System.NonSerialized]
	public static int[] PricesSkins = new int[] {0, 10000, 5000, 10000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000};
	[System.NonSerialized]
	public static int[] PricesBags = new int[] {0, 100, 2500, 5000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000};
	[System.NonSerialized]
	public static int[] PricesAccessories = new int[13];
	
	[System.NonSerialized]
	public static int currentPrice;
	
	private UnityEngine.Texture texture;
	/// <summary>
	/// Indices into the UIStrings tables. ItemNames is indexed by SelectedItem and TabNames by
	/// SelectedType, from 1 to 3.
	/// </summary>
	private int[] ItemNames = new int[] {78, 79, 80, 81, 78, 78, 78, 78, 78, 78, 78, 78, 78};
	private int[] TabNames = new int[] {0, 75, 76, 78};

	public ListOfItems()
	{
		// Both arrays start with 14 slots that all hold the unassigned texture field. Values
		// serialized on the scene object overwrite these defaults.
		SkinArray = new UnityEngine.Texture[] {texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture};
		BagArray = new UnityEngine.Texture[] {texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture, texture};
	}

	public virtual void Start()
	{
		// Marks item 1 of each category as owned on every start, so its price always comes out as
		// 0.
		UnityEngine.PlayerPrefs.SetInt("ItemSkin1", 1);
		UnityEngine.PlayerPrefs.SetInt("ItemBag1", 1);
		UnityEngine.PlayerPrefs.SetInt("ItemItem1", 1);

		((UnityEngine.TextMesh) titleObject.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
		// SelectedItem starts from the skin pair, which matches tab 1.
		currentState = UnityEngine.PlayerPrefs.GetString("currentState", "010101");
		SelectedItem = int.Parse((string.Empty + currentState[0]) + currentState[1]);
		DeerMesh.renderer.material.mainTexture = SkinArray[SelectedItem];
	}

	/// <summary>
	/// LateUpdate runs after every Update, so it sees the SelectedType and SelectedItem that the
	/// tabs and slots set this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		// The category being edited shows SelectedItem, while the other categories show their
		// saved pair from currentState.
		if (SelectedType == 1)
		{
			DeerMesh.renderer.material.mainTexture = SkinArray[SelectedItem];
			BagMesh.renderer.material.mainTexture = BagArray[int.Parse((string.Empty + currentState[2]) + currentState[3])];
		}
		if (SelectedType == 2)
		{
			DeerMesh.renderer.material.mainTexture = SkinArray[int.Parse((string.Empty + currentState[0]) + currentState[1])];
			BagMesh.renderer.material.mainTexture = BagArray[SelectedItem];
		}
		if (SelectedType == 3)
		{
			DeerMesh.renderer.material.mainTexture = SkinArray[int.Parse((string.Empty + currentState[0]) + currentState[1])];
			BagMesh.renderer.material.mainTexture = BagArray[int.Parse((string.Empty + currentState[2]) + currentState[3])];
		}
		if (SelectedType == 1)
		{
			currentPrice = PricesSkins[SelectedItem];
			if (UnityEngine.PlayerPrefs.GetInt(("ItemSkin" + SelectedItem), 0) == 1)
			{
				currentPrice = 0;
			}
		}
		if (SelectedType == 2)
		{
			currentPrice = PricesBags[SelectedItem];
			if (UnityEngine.PlayerPrefs.GetInt(("ItemBag" + SelectedItem), 0) == 1)
			{
				currentPrice = 0;
			}
		}
		if (SelectedType == 3)
		{
			currentPrice = PricesAccessories[SelectedItem];
			if (UnityEngine.PlayerPrefs.GetInt(("ItemItem" + SelectedItem), 0) == 1)
			{
				currentPrice = 0;
			}
		}
		// SelectedItem 0 means a locked slot was clicked, so no price is shown; an owned or free
		// item, with price 0, also shows no price.
		if (SelectedItem == 0)
		{
			((UnityEngine.TextMesh) priceObject.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
		}
		else
		{
			if (currentPrice != 0)
			{
				((UnityEngine.TextMesh) priceObject.GetComponent(typeof(UnityEngine.TextMesh))).text = (currentPrice + string.Empty);
			}
			else
			{
				((UnityEngine.TextMesh) priceObject.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
			}
		}
		// For any language other than "en" or "ru", the titles keep their previous text.
		if (UIStrings.language == "en")
		{
			((UnityEngine.TextMesh) titleObject.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerEn[ItemNames[SelectedItem]];
			((UnityEngine.TextMesh) titleTabObject.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerEn[TabNames[SelectedType]];
		}
		if (UIStrings.language == "ru")
		{
			((UnityEngine.TextMesh) titleObject.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerRu[ItemNames[SelectedItem]];
			((UnityEngine.TextMesh) titleTabObject.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerRu[TabNames[SelectedType]];
		}
	}
}
