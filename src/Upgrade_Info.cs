/// <summary>
/// Writes the selected upgrade's price, title and description to three text meshes every frame,
/// using the indices that ListOfUpgrades.Update computes. The cached strings are refreshed only
/// when ListInt is positive. A maxed upgrade hides its price, and with no selection a fixed
/// localized title and description replace all three texts.
/// </summary>
[System.Serializable]
public class Upgrade_Info : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Price;
	public UnityEngine.GameObject Title;
	public UnityEngine.GameObject Description;
	
	public string PriceTxt;
	public string TitleTxt;
	public string DescriptionTxt;

	public virtual void Update()
	{
		// When ListInt is 0, the strings from the last valid selection are shown again.
		if (ListOfUpgrades.ListInt > 0)
		{
			PriceTxt = (ListOfUpgrades.UpgradePrices[ListOfUpgrades.ListInt] + string.Empty);
			TitleTxt = (ListOfUpgrades.UpgradeNames[ListOfUpgrades.SelectedUpgrade] + string.Empty);
			// ListDescriptionInt uses three slots per upgrade. For example, upgrade 2 at level 1
			// reads UpgradeInfo[3*1+1], which is UpgradeInfo[4].
			DescriptionTxt = (ListOfUpgrades.UpgradeInfo[ListOfUpgrades.ListDescriptionInt] + string.Empty);
		}
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + ListOfUpgrades.SelectedUpgrade)) == 3)
		{
			((UnityEngine.TextMesh) Price.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
			((UnityEngine.TextMesh) Title.GetComponent(typeof(UnityEngine.TextMesh))).text = TitleTxt;
			((UnityEngine.TextMesh) Description.GetComponent(typeof(UnityEngine.TextMesh))).text = DescriptionTxt;
		}
		else
		{
			((UnityEngine.TextMesh) Price.GetComponent(typeof(UnityEngine.TextMesh))).text = PriceTxt;
			((UnityEngine.TextMesh) Title.GetComponent(typeof(UnityEngine.TextMesh))).text = TitleTxt;
			((UnityEngine.TextMesh) Description.GetComponent(typeof(UnityEngine.TextMesh))).text = DescriptionTxt;
		}
		// This block runs last, so for SelectedUpgrade 0 it replaces the texts written above in
		// the same frame.
		if (ListOfUpgrades.SelectedUpgrade == 0)
		{
			((UnityEngine.TextMesh) Price.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
			if (UIStrings.language == "en")
			{
				((UnityEngine.TextMesh) Title.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerEn[69];
				((UnityEngine.TextMesh) Description.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerEn[70];
			}
			if (UIStrings.language == "ru")
			{
				((UnityEngine.TextMesh) Title.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerRu[69];
				((UnityEngine.TextMesh) Description.GetComponent(typeof(UnityEngine.TextMesh))).text = UIStrings.LocStringContainerRu[70];
			}
		}
	}
}
