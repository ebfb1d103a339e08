/*
 * Upgrade purchase button: each frame it checks whether the coins cover the price at
 * ListOfUpgrades.ListInt and whether the selected upgrade has reached level 3, and picks a texture
 * region to match. A click while affordable and below level 3 raises that upgrade's stored level
 * by one and subtracts the price.
 */
using UnityEngine;

public class Button_Buy : MonoBehaviour
{
	private bool Enabled = false;
	private bool MaxLevel = false;

	void Start()
	{
			
	}
	
	void Update()
	{
		if (PlayerPrefs.GetInt("Coins") >= ListOfUpgrades.UpgradePrices[ListOfUpgrades.ListInt] && ListOfUpgrades.SelectedUpgrade != 0) Enabled = true;
		else Enabled = false;

		// Level 3 is the cap; at that level hover effects and purchases are ignored.
		if (PlayerPrefs.GetInt("Upgrade" + ListOfUpgrades.SelectedUpgrade) == 3) MaxLevel = true;
		else MaxLevel = false;

		if (!Enabled) renderer.material.mainTextureOffset = new Vector2(0.75f, 1);
		else
		{
			renderer.material.mainTextureOffset = new Vector2(0, 1);
			// The max-level look is only shown while the price is affordable; otherwise the
			// disabled region is used.
			if (MaxLevel) renderer.material.mainTextureOffset = new Vector2(0.375f, 1);
		}
	}

	void OnMouseOver()
	{
		if (!MaxLevel)
		{
			if (Enabled && !MaxLevel) renderer.material.mainTextureOffset = new Vector2(0.125f, 1);
			if (GetComponent(typeof(Animation)) != null)
				animation.Play("over");
		}
	}
	
	void OnMouseExit()
	{
		if (!MaxLevel)
		{
			if (Enabled && !MaxLevel) renderer.material.mainTextureOffset = new Vector2(0, 1);
			if (GetComponent(typeof(Animation)) != null)
				animation.Play("out");
		}
	}
	
	void OnMouseDown()
	{
		if (!MaxLevel && Enabled)
		{	
			PlayerPrefs.SetInt("Upgrade" + ListOfUpgrades.SelectedUpgrade, PlayerPrefs.GetInt("Upgrade" + ListOfUpgrades.SelectedUpgrade) + 1);
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - ListOfUpgrades.UpgradePrices[ListOfUpgrades.ListInt]);
		}
	}
}
