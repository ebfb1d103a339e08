/// <summary>
/// Drives one button on the upgrade screen. The upgrade's level is read from the PlayerPrefs key
/// "Upgrade" plus UpgradeNumber, where 0 means locked and 3 means maxed. Start removes either the
/// lock icon or the upgrade icon and its marker, and that choice is made once. Update keeps
/// removing the availability marker while the upgrade is maxed or its next price is above the saved
/// coins. A click writes the button's number to ListOfUpgrades.SelectedUpgrade, which the other
/// upgrade widgets read every frame.
/// </summary>
[System.Serializable]
public class Button_Upgrade : UnityEngine.MonoBehaviour
{
	public int UpgradeNumber = 1;
	
	/// <summary>
	/// Set only in Start, so unlocking an upgrade later in the same scene does not change this
	/// button until the scene reloads.
	/// </summary>
	private bool UpgradeUnlocked;
	private bool UpgradeMaxed;
	
	public UnityEngine.GameObject LevelTxt;
	
	public UnityEngine.GameObject UpgradeIcon;
	public UnityEngine.GameObject LockIcon;
	public UnityEngine.GameObject AvailableMarker;

	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + UpgradeNumber)) > 0)
		{
			UpgradeUnlocked = true;
			UnityEngine.Object.Destroy(LockIcon, 0);
		}
		else
		{
			UnityEngine.Object.Destroy(UpgradeIcon, 0);
			UnityEngine.Object.Destroy(AvailableMarker, 0);
		}
		if (!UpgradeUnlocked)
		{
			// The material's texture offset picks which sprite frame the button shows; locked,
			// hovered, maxed and normal each use a different x offset.
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.75f, 1);
		}
	}

	public virtual void Update()
	{
		if (UpgradeMaxed)
		{
			UnityEngine.Object.Destroy(AvailableMarker, 0);
		}
		// The price index is two slots per upgrade plus the current level. For example, upgrade 3
		// at level 1 reads UpgradePrices[2*2+1], which is UpgradePrices[5]. Once the marker is
		// destroyed, nothing here brings it back if the coin balance later rises.
		if (UpgradeUnlocked && (ListOfUpgrades.UpgradePrices[((2 * (UpgradeNumber - 1)) + UnityEngine.PlayerPrefs.GetInt(("Upgrade" + UpgradeNumber)))] > UnityEngine.PlayerPrefs.GetInt("Coins")))
		{
			UnityEngine.Object.Destroy(AvailableMarker, 0);
		}
		// The !UpgradeMaxed guard applies the maxed frame and the "MAX" text only on the first
		// frame the level reads 3.
		if ((UnityEngine.PlayerPrefs.GetInt(("Upgrade" + UpgradeNumber)) == 3) && !UpgradeMaxed)
		{
			UpgradeMaxed = true;
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.375f, 1);
			((UnityEngine.TextMesh) LevelTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = "MAX";
		}
	}

	public virtual void OnMouseOver()
	{
		if (UpgradeUnlocked && !UpgradeMaxed)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.125f, 1);
		}
		if (this.GetComponent(typeof(UnityEngine.Animation)) != null)
		{
			this.animation.Play("over");
		}
	}

	public virtual void OnMouseExit()
	{
		if (UpgradeUnlocked && !UpgradeMaxed)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 1);
		}
		if (this.GetComponent(typeof(UnityEngine.Animation)) != null)
		{
			this.animation.Play("out");
		}
	}

	public virtual void OnMouseDown()
	{
		if (UpgradeUnlocked)
		{
			ListOfUpgrades.SelectedUpgrade = UpgradeNumber;
		}
		else
		{
			// Locked buttons select 0, which Upgrade_Info shows as a fixed localized title and
			// description with no price.
			ListOfUpgrades.SelectedUpgrade = 0;
		}
	}
}
