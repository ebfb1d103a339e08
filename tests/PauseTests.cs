/*
 * Drives a level through pausing and resuming by the pause and resume buttons, the escape key and
 * a two-finger hold. Each test checks the static pause flag, the time scale, the level volumes and
 * whether the deer still moves. Level() builds the scene for each test, and every input is
 * followed by Host.Frame before its result is read.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	static GameObject Level()
	{
		Host.Reset("Level_01");
		PlayerPrefs.SetInt("VolMusic", 1);
		PlayerPrefs.SetInt("VolSound", 1);
		GameObject deer = Scene.Make("Character");
		deer.Add<PlatformerController>();
		Scene.Make("SpawnPoint");
		GameObject pause = Host.Prefab("Pause");
		// The resume button and the level are handed the same pause screen object.
		Scene.Clickable("Resume", 0, 0, pause).Add<levelPaused>(p => p.ScreenObject = pause);
		Scene.Make("Level", 500, 500).Add<levelAttributes>(l => l.PauseScreen = pause);
		Scene.Clickable("PauseButton", 300, 300).Add<Button_Pause>();
		return deer;
	}

	[Fact]
	public void PauseStopsTimeAndQuietsTheLevelUntilResumed()
	{
		GameObject deer = Level();
		Host.Run(5f);
		float speed = Time.timeScale;
		Scene.ClickOn(GameObject.Find("PauseButton"));
		Host.Frame();
		Assert.True(levelAttributes.Paused);
		Assert.Equal(0f, Time.timeScale);
		// With VolMusic stored as 1, pausing drops the level's music volume to 0.25, and resuming
		// later brings the sound volume back to 1.
		Assert.Equal(0.25f, levelAttributes.VolMusic);
		float x = deer.transform.position.x;
		Host.Run(1f);
		// With the time scale at 0, a further second leaves the deer exactly where it was.
		Assert.Equal(x, deer.transform.position.x);

		Scene.ClickOn(GameObject.Find("Resume"));
		Host.Frame();
		Assert.False(levelAttributes.Paused);
		Assert.Equal(speed, Time.timeScale);
		Assert.Equal(1f, levelAttributes.VolSound);
		Assert.Null(GameObject.Find("Pause(Clone)"));
		Host.Frame();
		Assert.True(deer.transform.position.x > x);
	}

	[Fact]
	public void EscapeWaitsOutTheFirstSecondsAndTwoFingersPause()
	{
		Level();
		// Escape at 3 seconds is ignored; at 5 seconds it pauses.
		Host.Run(3f);
		Host.Press("escape");
		Host.Frame();
		Assert.False(levelAttributes.Paused);
		Host.Run(2f);
		Host.Press("escape");
		Host.Frame();
		Assert.True(levelAttributes.Paused);
		// One frame passes between the pause and the next escape, and a second frame passes before
		// the test checks that the level resumed.
		Host.Frame();
		Host.Press("escape");
		Host.Frame();
		Host.Frame();
		Assert.False(levelAttributes.Paused);
		Assert.True(Time.timeScale > 0f);

		// Two stationary touches held together for 20 frames pause the level.
		for (int frame = 0; frame < 20; frame++)
		{
			Host.Touch(TouchPhase.Stationary, new Vector2(10, 10));
			Host.Touch(TouchPhase.Stationary, new Vector2(20, 10));
			Host.Frame();
		}
		Assert.True(levelAttributes.Paused);
	}
}
