/*
 * One second after the scene starts, applies saved boosters: booster2 adds 0.2 to
 * levelAttributes.ScoreMultiplier, and booster3 raises both Time.timeScale and module.MaxTimeScale
 * on Level_02 and Level_03.
 */
using UnityEngine;
using System.Collections;
public class transferBoosters : MonoBehaviour
{
	public transferBoosters()
	{
	}

	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(1);
		if (PlayerPrefs.GetInt("booster2", 0) == 1)
		{
			levelAttributes.ScoreMultiplier += 0.2f;
		}
		if (PlayerPrefs.GetInt("booster3", 0) == 1 && Application.loadedLevelName == "Level_02")
		{
			module.MaxTimeScale = 1.2f;
			Time.timeScale = 1.2f;
			// Upgrade4 at 2 or 3 lowers that boost: Level_02 goes from 1.2 to 1.15 or 1.1, and
			// Level_03 from 1.25 to 1.225 or 1.2.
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
		if (PlayerPrefs.GetInt("booster3", 0) == 1 && Application.loadedLevelName == "Level_03")
		{
			module.MaxTimeScale = 1.25f;
			Time.timeScale = 1.25f;
			if (PlayerPrefs.GetInt("Upgrade4") == 2)
			{
				module.MaxTimeScale = 1.225f;
				Time.timeScale = 1.225f;
			}
			if (PlayerPrefs.GetInt("Upgrade4") == 3)
			{
				module.MaxTimeScale = 1.2f;
				Time.timeScale = 1.2f;
			}
		}
	}

	public virtual void Update ()
	{
	}

}
