/*
 * Checks the splash overlay. Its GUI alpha fades to clear and back, and then, or on a tap, it
 * opens a menu chosen from NotFirstRUN and PlayerID. In fade-out-only mode it ignores taps and
 * destroys itself once clear.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	static GameObject Splash(bool fadeOutOnly = false)
	{
		GameObject splash = Scene.Make("Splash");
		splash.Add<Splash_Screen>(s => { s.MenuSkin = new GUISkin(); s.blackTexture = new Texture(); s.FadeOutOnly = fadeOutOnly; });
		return splash;
	}

	[Fact]
	public void OverlayFadesOutAndBackThenTheFirstRunOpensUserCreation()
	{
		Host.Reset("Splash");
		Splash();
		Host.Run(2.5f);
		// Alpha is about 0 at 2.5 seconds and about 0.5 at 3.5, and by 4.2 seconds a first run has
		// loaded Menu_UserNew.
		Assert.InRange(GUI.color.a, -0.03f, 0.01f);
		Host.Run(1f);
		Assert.InRange(GUI.color.a, 0.4f, 0.6f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Run(0.7f);
		Assert.Equal("Menu_UserNew", Application.loadedLevelName);
	}

	/// <summary>
	/// A first run opens user creation, a later run with PlayerID 0 opens registration, and any
	/// other ID opens the main menu.
	/// </summary>
	[Theory]
	[InlineData(0, 0, "Menu_UserNew")]
	[InlineData(1, 0, "Menu_Register")]
	[InlineData(1, 7, "Menu_Main")]
	public void TapRoutesByFirstRunAndPlayerID(int notFirstRun, int playerID, string opened)
	{
		Host.Reset("Splash");
		PlayerPrefs.SetInt("NotFirstRUN", notFirstRun);
		PlayerPrefs.SetInt("PlayerID", playerID);
		Splash();
		Host.Click(new Vector2(10f, 10f));
		Host.Frame();
		Assert.Equal(opened, Application.loadedLevelName);
	}

	[Fact]
	public void FadeOutOnlyIgnoresTapsAndRemovesItselfOnceClear()
	{
		Host.Reset("Menu_Main");
		GameObject splash = Splash(true);
		Host.Click(new Vector2(10f, 10f));
		// The splash is still present at 1.5 seconds and gone by 2.5.
		Host.Run(1.5f);
		Assert.Equal("Menu_Main", Application.loadedLevelName);
		Assert.False(splash == null);
		Host.Run(1f);
		Assert.True(splash == null);
	}
}
