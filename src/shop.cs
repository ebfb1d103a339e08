/*
 * A shop trigger on the track. Entering it marks the player as in the shop, eases the player's
 * direction toward shop.direction and, after 0.3 s, opens the shop screen. While the player is
 * inside, the music and sound volumes drop to a quarter. Leaving restores the volumes and spends
 * one of each stored booster, then applies their effects: extra score, a higher score multiplier
 * or a lower speed cap. It also spawns the booster display when any booster applies.
 */
using System;
using System.Collections;
using UnityEngine;

public class shop : MonoBehaviour
{
	public GameObject ShopScreen;
	public GameObject DisplayBoosters;
	public bool showScreen = true;
	private bool enterShop;
	[NonSerialized]
	public static float animTime;
	[NonSerialized]
	public static float direction;
	[NonSerialized]
	public static bool Booster1;
	[NonSerialized]
	public static bool Booster2;
	[NonSerialized]
	public static bool Booster3;
	[NonSerialized]
	public static bool inShop;

	/// <summary>
	/// Index 0 of these arrays is unused filler, so indices 1 to 3 match booster IDs.
	/// </summary>
	[NonSerialized]
	public static string[] BoosterNames = new string[] { " ", " ", " ", " " };
	[NonSerialized]
	public static string[] BoosterInfo = new string[] { " ", " ", " ", " " };
	[NonSerialized]
	public static int[] BoosterPrice = new int[] { 0, 4500, 5000, 7000 };

	public void Start()
	{
		shop.inShop = false;
		// Container entries 62 to 64 fill names 1 to 3, and entries 65 to 67 fill infos 1 to 3.
		// For example, entry 62 goes to BoosterNames[1]. Only the English check treats a missing
		// language setting as "en".
		if (PlayerPrefs.GetString("Lang", "en") == "en" && this.showScreen)
		{
			for (int i = 62; i < 65; i++)
			{
				shop.BoosterNames[i - 61] = UIStrings.LocStringContainerEn[i];
			}
			for (int j = 65; j < 68; j++)
			{
				shop.BoosterInfo[j - 64] = UIStrings.LocStringContainerEn[j];
			}
		}
		if (PlayerPrefs.GetString("Lang") == "ru" && this.showScreen)
		{
			for (int k = 62; k < 65; k++)
			{
				shop.BoosterNames[k - 61] = UIStrings.LocStringContainerRu[k];
			}
			for (int l = 65; l < 68; l++)
			{
				shop.BoosterInfo[l - 64] = UIStrings.LocStringContainerRu[l];
			}
		}
		// Every shop start clears the active-booster flags and their stored markers, so a booster
		// applies only after that shop's exit.
		shop.direction = 0f;
		shop.Booster1 = false;
		shop.Booster2 = false;
		shop.Booster3 = false;
		PlayerPrefs.SetInt("booster1", 0);
		PlayerPrefs.SetInt("booster2", 0);
		PlayerPrefs.SetInt("booster3", 0);
	}

	public void Update()
	{
		if (this.enterShop)
		{
			if (shop.inShop)
			{
				// Stored volumes are divided by 4 while the player is in the shop. On exit, the
				// full values are restored.
				levelAttributes.VolMusic = PlayerPrefs.GetInt("VolMusic") / 4f;
				levelAttributes.VolSound = PlayerPrefs.GetInt("VolSound") / 4f;
			}
			// animTime grows 5 per second and is capped at 1. The lerp therefore reaches the
			// target direction within about 0.2 s.
			shop.animTime += Time.deltaTime * 5f;
			if (shop.animTime > 1f)
			{
				shop.animTime = 1f;
			}
			PlatformerController.direction = Mathf.Lerp(PlatformerController.direction, shop.direction, shop.animTime);
		}
	}

	/// <summary>
	/// Having no collider parameter, this runs for whatever enters the trigger.
	/// </summary>
	public IEnumerator OnTriggerEnter()
	{
		if (this.showScreen)
		{
			shop.inShop = true;
			this.enterShop = true;
			yield return new WaitForSeconds(0.3f);
			UnityEngine.Object.Instantiate(this.ShopScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
		}
		yield break;
	}

	public void OnTriggerExit()
	{
		shop.inShop = false;
		levelAttributes.VolMusic = PlayerPrefs.GetInt("VolMusic");
		levelAttributes.VolSound = PlayerPrefs.GetInt("VolSound");
		// Each stored booster spends one unit every time the shop is left, and only what this exit
		// spends is applied.
		shop.Booster1 = false;
		shop.Booster2 = false;
		shop.Booster3 = false;
		if (PlayerPrefs.GetInt("b1", 0) > 0)
		{
			shop.Booster1 = true;
			PlayerPrefs.SetInt("b1", PlayerPrefs.GetInt("b1") - 1);
		}
		if (PlayerPrefs.GetInt("b2", 0) > 0)
		{
			shop.Booster2 = true;
			PlayerPrefs.SetInt("b2", PlayerPrefs.GetInt("b2") - 1);
		}
		if (PlayerPrefs.GetInt("b3", 0) > 0)
		{
			shop.Booster3 = true;
			PlayerPrefs.SetInt("b3", PlayerPrefs.GetInt("b3") - 1);
		}
		// Booster 1 adds 600 bonus score. Booster 2 adds 0.2 to the score multiplier. Booster 3
		// sets both the time scale and its cap to 1.2, or to 1.15 or 1.1 with an Upgrade4 level of
		// 2 or 3.
		if (shop.Booster1)
		{
			levelAttributes.additionalScore += 600;
		}
		if (shop.Booster2)
		{
			PlayerPrefs.SetInt("booster2", 1);
			levelAttributes.ScoreMultiplier += 0.2f;
		}
		if (shop.Booster3)
		{
			PlayerPrefs.SetInt("booster3", 1);
			module.MaxTimeScale = 1.2f;
			Time.timeScale = 1.2f;
			if (PlayerPrefs.GetInt("Upgrade4") == 2)
			{
				module.MaxTimeScale = 1.15f;
				Time.timeScale = 1.15f;
			}
			if (PlayerPrefs.GetInt("Upgrade4") == 3)
			{
				module.MaxTimeScale = 1.1f;
				Time.timeScale = 1.1f;
			}
		}
		if (shop.Booster1 || shop.Booster2 || shop.Booster3)
		{
			UnityEngine.Object.Instantiate(this.DisplayBoosters, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
		}
		// The shop removes itself only when its target direction is 1 and the player's direction
		// has already reached it.
		if (shop.direction == 1f && PlatformerController.direction == shop.direction)
		{
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
	}
}
