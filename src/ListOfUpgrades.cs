/// <summary>
/// Holds the static upgrade catalogue and the current selection for the upgrade screen. Start fills
/// UpgradeNames and UpgradeInfo from the UIStrings table for the saved language and clears the
/// selection when upgrade 1 is locked. It then starts a delayed check of whether any unlocked,
/// unmaxed upgrade is affordable. Update recomputes ListInt and ListDescriptionInt every frame from
/// SelectedUpgrade and its saved level, and Upgrade_Info reads them to choose the price and
/// description.
/// </summary>
[System.Serializable]
public class ListOfUpgrades : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int SelectedUpgrade = 1;
	[System.NonSerialized]
	public static string[] UpgradeNames = new string[] {" ", " ", " ", " ", " ", " ", " "};
	[System.NonSerialized]
	public static string[] UpgradeInfo = new string[] {" ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " "};
	[System.NonSerialized]
	public static int[] UpgradePrices = new int[] {0, 100, 5000, 1000, 6000, 2000, 5000, 6000, 8000, 7000, 12000, 16000, 25000, 0};
	[System.NonSerialized]
	public static int SelectedUpgradePrice;
	[System.NonSerialized]
	public static int ListInt;
	[System.NonSerialized]
	public static int ListDescriptionInt;
	[System.NonSerialized]
	public static bool AvailableUpgrades;
	
	private int AvailableCounter;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.GetString("Lang", "en") == "en")
		{
			// Fills UpgradeNames entries 1 to 6 from string indices 9 to 14, and UpgradeInfo
			// entries 1 to 17 from indices 15 to 31; entry 0 of each array stays " ".
			for (int i = 9; i < 15; i++)
			{
				UpgradeNames[(i - 8)] = UIStrings.LocStringContainerEn[i];
			}
			for (int j = 15; j < 32; j++)
			{
				UpgradeInfo[(j - 14)] = UIStrings.LocStringContainerEn[j];
			}
		}
		// This check reads "Lang" with no default, so when the key is missing it fails and only
		// the en branch above runs.
		if (UnityEngine.PlayerPrefs.GetString("Lang") == "ru")
		{
			for (int i = 9; i < 15; i++)
			{
				UpgradeNames[(i - 8)] = UIStrings.LocStringContainerRu[i];
			}
			for (int j = 15; j < 32; j++)
			{
				UpgradeInfo[(j - 14)] = UIStrings.LocStringContainerRu[j];
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("Upgrade1") == 0)
		{
			SelectedUpgrade = 0;
		}
		StartCoroutine_Auto(GetAvailableUpgrades());
	}

	public virtual void Update()
	{
		// With SelectedUpgrade 0 both formulas go negative (for example 2*(-1)+0 = -2), so they
		// are clamped to 0, which Upgrade_Info treats as nothing new to show.
		ListInt = ((2 * (SelectedUpgrade - 1)) + UnityEngine.PlayerPrefs.GetInt(("Upgrade" + SelectedUpgrade)));
		ListDescriptionInt = ((3 * (SelectedUpgrade - 1)) + UnityEngine.PlayerPrefs.GetInt(("Upgrade" + SelectedUpgrade)));
		if (ListInt < 0)
		{
			ListInt = 0;
		}
		if (ListDescriptionInt < 0)
		{
			ListDescriptionInt = 0;
		}
	}

	public virtual System.Collections.IEnumerator GetAvailableUpgrades()
	{
		// RemoveUpgradeMarker reads AvailableUpgrades after its own 0.3 s wait, which is later
		// than this 0.2 s delay.
		yield return new UnityEngine.WaitForSeconds(0.2f);
		AvailableUpgrades = false;
		// Two large sentinel prices keep the list non-empty, so after sorting, PriceArray[0] is
		// either the cheapest next level or a sentinel when no upgrade qualifies.
		UnityScript.Lang.Array PriceArray = new UnityScript.Lang.Array(new object[] {999992, 99999991});
		AvailableCounter = 1;
		while (AvailableCounter < 7)
		{
			if ((UnityEngine.PlayerPrefs.GetInt(("Upgrade" + AvailableCounter)) > 0) && (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + AvailableCounter)) < 3))
			{
				int PriceToAdd = UpgradePrices[((2 * (AvailableCounter - 1)) + UnityEngine.PlayerPrefs.GetInt(("Upgrade" + AvailableCounter)))];
				PriceArray.Add(PriceToAdd);
			}
			AvailableCounter++;
		}
		PriceArray.Sort();
		int ArrayFirst = ((int) PriceArray[0]);
		// The coin balance must be strictly above the cheapest price, and a price of 0 never
		// counts as affordable.
		if ((UnityEngine.PlayerPrefs.GetInt("Coins") > ArrayFirst) && (ArrayFirst != 0))
		{
			AvailableUpgrades = true;
		}
	}
}
