/*
 * Runs whole levels with the deer moving on its own. It checks that the score follows distance,
 * that spawned pieces and backgrounds appear while old ones go, and what the exit hands to the
 * loading scene.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void DeerRunsTheLevelAndTheExitCarriesTheScore()
	{
		Host.Reset("Level_01");
		GameObject deer = Program.BuildLevel();
		GameObject shown = Scene.Label("Score");
		shown.Add<DisplayLevelScore>();
		// After 3 s the deer is between x = 15 and x = 30, and the score is within 1 of its x, so
		// one point is scored per unit.
		Host.Run(3f);
		float x = deer.transform.position.x;
		Assert.InRange(x, 15f, 30f);
		Assert.InRange(levelAttributes.score, x - 1, x + 1);
		Assert.Equal(levelAttributes.score.ToString(), shown.Text());
		GameObject spawned = GameObject.Find("Easy(Clone)");
		Assert.Equal(new Vector3(20f, 0f, 0f), spawned.transform.position);
		Assert.Equal("Untagged", spawned.tag);
		// timeScale is recorded here so the end of the test can check that the level sped the game
		// up.
		float speed = Time.timeScale;
		while (deer.transform.position.x < 70f) Host.Frame();
		Assert.True(GameObject.Find("Start") == null);
		Assert.NotNull(GameObject.Find("Background(Clone)"));

		while (Application.loadedLevelName == "Level_01" && Time.time < 100f) Host.Frame();
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal("Level_02", PlayerPrefs.GetString("levelToLoad"));
		Assert.Equal(levelAttributes.score, PlayerPrefs.GetInt("TransferScore"));
		// The exit leaves a score of 397 to 399, all of it passed on as TransferScore.
		Assert.InRange(levelAttributes.score, 397, 399);
		Assert.True(Time.timeScale > speed);
	}

	[Fact]
	public void ExitNamesTheNextLevelAddsOnlyItsOwnCoinsAndUpgradesRaiseTheScore()
	{
		Host.Reset("Level_09");
		// With Upgrade6 at 3 and Upgrade5 at 2, the score grows 1.1 per unit, so at x = 100 it
		// would be about 110.
		PlayerPrefs.SetInt("Upgrade6", 3);
		PlayerPrefs.SetInt("Upgrade5", 2);
		PlayerPrefs.SetInt("TransferScore", 1000);
		// Coins of earlier levels, already added to Coins at their exits.
		PlayerPrefs.SetInt("TransferCoins", 20);
		PlayerPrefs.SetInt("Coins", 100);
		GameObject deer = Scene.Deer();
		deer.Add<PlatformerController>();
		Scene.Make("SpawnPoint");
		GameObject exit = Scene.Make("Exit", 30f, 0f, 4f);
		exit.Add<Collider>();
		exit.Add<levelAttributes>();
		Host.Run(2f);
		Assert.InRange(levelAttributes.score, deer.transform.position.x * 1.1f - 1, deer.transform.position.x * 1.1f + 1);
		while (Application.loadedLevelName == "Level_09" && Time.time < 20f) Host.Frame();
		Assert.Equal("Level_10", PlayerPrefs.GetString("levelToLoad"));
		// TransferScore adds this level's score to the 1000 carried in, while Coins and
		// TransferCoins keep 100 and 20.
		Assert.Equal(levelAttributes.score + 1000, PlayerPrefs.GetInt("TransferScore"));
		Assert.InRange(levelAttributes.score, 230, 232);
		Assert.Equal((100, 20), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("TransferCoins")));
	}
}
