/*
 * Plays the last level to its exit with a score carried in from earlier levels and checks what the
 * final exit stores and shows. That covers the counting score screen, the high score and the
 * mastery effect, and on some play counts a present screen shown first. Objects made with
 * Host.Prefab are not live until copied, so the tag counts see only spawned copies.
 */
using UnityEngine;
using Xunit;

public class FinishTests
{
	static GameObject RunToFinalExit(int playCount, int highScore)
	{
		Host.Reset("Level_03");
		PlayerPrefs.SetInt("TransferScore", 1000);
		PlayerPrefs.SetInt("TransferCoins", 20);
		PlayerPrefs.SetInt("Coins", 100);
		PlayerPrefs.SetInt("HighScore", highScore);
		PlayerPrefs.SetInt("PlayCount", playCount);
		GameObject deer = Scene.Deer();
		deer.Add<PlatformerController>();
		Scene.Make("SpawnPoint");
		GameObject mastery = Host.Prefab("Mastery");
		mastery.tag = "Effect";
		// The mastery prefab is tagged Effect so the tests can count its spawned copies.
		Scene.Make("Mastery", 5f, 50f).Add<scoreMastery>(m => { m.DisplayMastery = 1010; m.ReachedAnimation = mastery; });

		GameObject score = Host.Prefab("Score");
		score.Clip("show", 1f);
		score.Add<scoreScreen>();
		Scene.Label("Total", score).Add<scoreCounting>();
		Scene.Label("NewHigh", score).Add<DestroyHighscoreText>();
		Scene.Label("Best", score).Add<DisplayUserScore>();
		GameObject present = Host.Prefab("Present");
		present.transform.localScale = new Vector3(60f, 60f, 60f);
		present.Add<Collider>();
		present.Add<PresentScreenContinue>(p => p.ScoreScreen = score);
		GameObject exit = Scene.Make("Exit", 20f, 0f, 4f);
		exit.Add<Collider>();
		exit.Add<levelAttributes>(l => { l.finalLevel = true; l.ScoreScreen = score; l.PresentScreen = present; });
		// Frames run until levelAttributes.levelFinished turns true, so the deer has just reached
		// the exit at x = 20 when this returns.
		do Host.Frame(); while (!levelAttributes.levelFinished);
		return deer;
	}

	[Fact]
	public void FinalExitStoresTheRunAndCountsTheScoreUp()
	{
		RunToFinalExit(0, 500);
		// The total is the level's own score plus the 20 transfer coins and the 1000 transfer
		// score. It beats the high score of 500 and replaces it, while Coins stays at 100.
		int total = levelAttributes.score + 20 + 1000;
		Assert.Equal(total, PlayerPrefs.GetInt("CurrentScore"));
		Assert.Equal(total, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("TransferScore", -1));
		// Half a second into the score screen, the Total label is still counting, somewhere
		// between 1 and total − 1.
		Host.Run(0.5f);
		Assert.InRange(int.Parse(GameObject.Find("Total").Text()), 1, total - 1);
		Assert.True(GameObject.Find("ScoreScreen").animation.IsPlaying("show"));
		Assert.NotNull(GameObject.Find("NewHigh"));
		Assert.Equal(total.ToString(), GameObject.Find("Best").Text());

		Host.Run(2f);
		Assert.Equal(total.ToString(), GameObject.Find("Total").Text());
		// Exactly one copy of the mastery effect was spawned over the whole run.
		Assert.Single(GameObject.FindGameObjectsWithTag("Effect"));
		Host.Press("Jump");
		Host.Frame();
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal("Level_01", PlayerPrefs.GetString("levelToLoad"));
	}

	[Fact]
	public void ThirdFinishShowsThePresentThatGivesABooster()
	{
		// Play count 9 is reset to 0 at this finish, and the high score of 99999 is not beaten.
		RunToFinalExit(9, 99999);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayCount", -1));
		Assert.Equal(99999, PlayerPrefs.GetInt("HighScore"));
		Host.Frame();
		// One frame later b1 is 1, and no score screen is shown yet because the present comes
		// first.
		Assert.Equal(1, PlayerPrefs.GetInt("b1"));
		Assert.Null(GameObject.Find("ScoreScreen"));

		Host.Click(new Vector2(20f, 25f));
		Host.Run(0.5f);
		Assert.NotNull(GameObject.Find("Present(Clone)"));
		Host.Run(0.6f);
		// Clicking the present's copy removes it and brings up the score screen, without the
		// new-high label.
		Scene.ClickOn(GameObject.Find("Present(Clone)"));
		Host.Frame();
		Assert.Null(GameObject.Find("Present(Clone)"));
		Assert.NotNull(GameObject.Find("ScoreScreen"));
		Assert.Null(GameObject.Find("NewHigh"));
	}
}
