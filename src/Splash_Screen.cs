/*
 * Draws a full-screen black overlay whose alpha starts at 1. After startPause it fades out, and
 * after startPause plus time it fades back in. When the alpha passes 1, it loads the next scene.
 * In FadeOutOnly mode it removes itself once the overlay is transparent and never loads a scene. A
 * click or tap anywhere calls LoadMenu early, except in FadeOutOnly mode.
 */
using System;
using UnityEngine;

public class Splash_Screen : MonoBehaviour
{
	public float startPause;
	public float time;
	public float speed;
	private float alphaFadeValue;
	public GUISkin MenuSkin;
	public Texture blackTexture;
	public bool FadeOutOnly;
	public bool Skipable;
	public string Link;

	public Splash_Screen()
	{
		this.startPause = 1f;
		this.time = 2f;
		this.speed = 1f;
		this.alphaFadeValue = 1f;
		this.Skipable = true;
		this.Link = "Menu_Main";
	}

	public void Update()
	{
		// With the defaults (pause 1, time 2, speed 1), alpha falls from 1 to 0 between about 1 s
		// and 2 s. It stays at 0 until 3 s, rises to just over 1 near 4 s, and then the last check
		// loads the menu.
		if (Time.timeSinceLevelLoad > this.startPause && Time.timeSinceLevelLoad < this.time + this.startPause && this.alphaFadeValue > 0f)
		{
			this.alphaFadeValue -= Time.deltaTime * this.speed;
		}
		if (this.FadeOutOnly && !(this.alphaFadeValue > 0f))
		{
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
		// Allowing alpha to equal 1 lets the last step push it just past 1, which is the value the
		// loading check waits for.
		if (Time.timeSinceLevelLoad > this.time + this.startPause && this.alphaFadeValue <= 1f && !this.FadeOutOnly)
		{
			this.alphaFadeValue += Time.deltaTime * this.speed;
		}
		if (Time.timeSinceLevelLoad > this.time + this.startPause && this.alphaFadeValue > 1f && !this.FadeOutOnly)
		{
			this.LoadMenu();
		}
	}

	public void OnGUI()
	{
		GUIStyle emptyStyle = this.MenuSkin.GetStyle("EmptyStyle");
		Rect rect = new Rect(0f, 0f, Screen.width, Screen.height);
		// The window callback draws the overlay through Fade. The full-screen invisible button
		// that follows catches a click or tap for skipping.
		rect = GUI.Window(0, rect, delegate
		{
			this.Fade();
		}, String.Empty, emptyStyle);
		if (GUI.Button(rect, String.Empty, emptyStyle) && !this.FadeOutOnly)
		{
			this.LoadMenu();
		}
	}

	public void Fade()
	{
		GUI.color = new Color(0f, 0f, 0f, this.alphaFadeValue);
		if (this.alphaFadeValue > 0f)
		{
			GUI.DrawTexture(new Rect(-2f, -2f, Screen.width + 4, Screen.height + 4), this.blackTexture);
		}
	}

	public void LoadMenu()
	{
		// With Skipable off, nothing is ever loaded from here, whether by the timer or by a click.
		if (!this.FadeOutOnly && this.Skipable)
		{
			// A first run goes to new-user setup. After that, a player with a nonzero stored
			// PlayerID goes to Link, and anyone else goes to registration.
			if (PlayerPrefs.GetInt("NotFirstRUN") != 1)
			{
				Application.LoadLevel("Menu_UserNew");
			}
			else
			{
				if (PlayerPrefs.GetInt("PlayerID", 0) != 0)
				{
					Application.LoadLevel(this.Link);
				}
				else
				{
					Application.LoadLevel("Menu_Register");
				}
			}
		}
	}
}
