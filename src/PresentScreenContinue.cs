/*
 * Each time this object starts, it adds one to the stored "b1" count. A click more than one second
 * after start spawns the score screen at this position and removes this object.
 */
using System;
using UnityEngine;

public class PresentScreenContinue : MonoBehaviour
{
	public GameObject ScoreScreen;
	public float timeStart;

	public void Start()
	{
		this.timeStart = Time.time;
		PlayerPrefs.SetInt("b1", PlayerPrefs.GetInt("b1", 0) + 1);
	}

	public void OnMouseDown()
	{
		// The one-second wait keeps an early click from skipping the screen.
		if (Time.time - this.timeStart > 1f)
		{
			UnityEngine.Object.Instantiate(this.ScoreScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
	}
}
