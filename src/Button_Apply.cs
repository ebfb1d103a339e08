/*
 * Apply button for the item shop, enabled each frame only when an item is selected and the stored
 * coins cover ListOfItems.currentPrice. A click buys the selected item if its owned flag in
 * PlayerPrefs is not yet set, charging the price once, then equips it by writing its number into
 * one two-digit slot of the six-character currentState string. The new state is saved to
 * PlayerPrefs and mirrored in ListOfItems.currentState.
 */
using UnityEngine;

public class Button_Apply : MonoBehaviour
{
	private bool Enabled = false;

	void Start()
	{
			
	}
	
	void Update()
	{
		if (PlayerPrefs.GetInt("Coins") >= ListOfItems.currentPrice && ListOfItems.SelectedItem != 0) Enabled = true;
		else Enabled = false;

		if (!Enabled) renderer.material.mainTextureOffset = new Vector2(0.75f, 1);
		else renderer.material.mainTextureOffset = new Vector2(0, 1);
	}

	void OnMouseOver()
	{
		if (Enabled) renderer.material.mainTextureOffset = new Vector2(0.125f, 1);
	}
	
	void OnMouseExit()
	{
		if (Enabled) renderer.material.mainTextureOffset = new Vector2(0, 1);
	}
	
	void OnMouseDown()
	{
		if (Enabled)
		{
			// State holds three two-character slots, skin, bag and item in that order; with no
			// saved value each slot is 01.
			string state = PlayerPrefs.GetString("currentState", "010101");
			
			string skinSlot = string.Empty + state[0] + state[1];
			string bagSlot = string.Empty + state[2] + state[3];
			string itemSlot = string.Empty + state[4] + state[5];
			
			if (ListOfItems.SelectedType == 1)
			{
				// An already owned item is only equipped again, with no coins taken.
				if (PlayerPrefs.GetInt("ItemSkin" + ListOfItems.SelectedItem, 0) == 0)
				{
					PlayerPrefs.SetInt("ItemSkin" + ListOfItems.SelectedItem, 1);
					PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - ListOfItems.currentPrice);
				}
				// Numbers below 10 are zero-padded so the slot stays two characters: item 7 gives
				// 07, so from state 010101 equipping skin 7 yields 070101.
				if (ListOfItems.SelectedItem < 10) skinSlot = "0" + ListOfItems.SelectedItem;
				else skinSlot = string.Empty + ListOfItems.SelectedItem;
				state = skinSlot + bagSlot + itemSlot;
			}
			
			if (ListOfItems.SelectedType == 2)
			{
				if (PlayerPrefs.GetInt("ItemBag" + ListOfItems.SelectedItem, 0) == 0)
				{
					PlayerPrefs.SetInt("ItemBag" + ListOfItems.SelectedItem, 1);
					PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - ListOfItems.currentPrice);
				}
				if (ListOfItems.SelectedItem < 10) bagSlot = "0" + ListOfItems.SelectedItem;
				else bagSlot = string.Empty + ListOfItems.SelectedItem;
				state = skinSlot + bagSlot + itemSlot;
			}
			
			if (ListOfItems.SelectedType == 3)
			{
				if (PlayerPrefs.GetInt("ItemItem" + ListOfItems.SelectedItem, 0) == 0)
				{
					PlayerPrefs.SetInt("ItemItem" + ListOfItems.SelectedItem, 1);
					PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - ListOfItems.currentPrice);
				}
				if (ListOfItems.SelectedItem < 10) itemSlot = "0" + ListOfItems.SelectedItem;
				else itemSlot = string.Empty + ListOfItems.SelectedItem;
				state = skinSlot + bagSlot + itemSlot;
			}
			PlayerPrefs.SetString("currentState", state);
			ListOfItems.currentState = state;
		}
	}
}
