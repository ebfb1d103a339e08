/*
 * Removes this object at startup unless the current score equals the stored high score.
 */
using System;
using UnityEngine;

public class DestroyHighscoreText : MonoBehaviour
{

	public void Start()
	{
		if (PlayerPrefs.GetInt("HighScore") != PlayerPrefs.GetInt("CurrentScore"))
		{
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
	}
}
