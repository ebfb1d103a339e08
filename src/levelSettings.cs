/*
 * On/off toggle for the PlayerPrefs key in Param, where 0 means off and Value means on; in the off
 * state Line is shown and the texture is shifted. Clicks flip the stored value, and a 0.1 second
 * timer blocks further toggles until it ends.
 */
using UnityEngine;
using System.Collections;

public class levelSettings : MonoBehaviour
{
	public string Param;
	public int Value = 1;
	private bool Activated;
	private float defaultScale;
	private bool timerPassed = true;
	public 	GameObject Line; 

	void Start()
	{
		// Any nonzero stored value counts as on, even if it differs from Value.
		if (PlayerPrefs.GetInt(Param) == 0)
		{
			Activated = false;
			renderer.material.mainTextureOffset = new Vector2(0.75f, 0);
			Line.renderer.enabled = true;
		}
		else
		{
			Activated = true;
			renderer.material.mainTextureOffset = new Vector2(0, 0);
			Line.renderer.enabled = false; 
		}
		defaultScale = transform.localScale.x;
	}
	
	void OnMouseDown()
	{
		if (timerPassed)
		{
			if (Activated)
			{
				PlayerPrefs.SetInt(Param, 0);
				Activated = false;
				Line.renderer.enabled = true;
				renderer.material.mainTextureOffset = new Vector2(0.75f, 0);

			}
			else
			{
				renderer.material.mainTextureOffset = new Vector2(0, 0);
				PlayerPrefs.SetInt(Param, Value);
				Activated = true;
				Line.renderer.enabled = false; 
			}
			timerPassed = false;

			StartCoroutine(Timer());
		}
	}

	IEnumerator Timer()
	{
		yield return new WaitForSeconds(0.1f);
		timerPassed = true;
	}
}
