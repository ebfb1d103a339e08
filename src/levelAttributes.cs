/*
 * Runs one level of an endless-runner style game: it measures distance-based score and elapsed
 * time, changes which level modules can spawn as the spawn count grows, and moves the run from
 * level to level through PlayerPrefs. Start resets all shared static state, reads upgrade levels
 * and the carried-over score and coins, and collects the module pools by tag. After that, Update
 * is polled every frame. The player reaching this object's trigger either loads the next numbered
 * level or, on a final level, sets levelFinished. Update then starts FinishLevel once, which saves
 * totals and shows the score or present screen.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class levelAttributes : MonoBehaviour
{
	/// <summary>
	/// Spawn-count thresholds, compared for equality against module.SpawnCount in Update to swap
	/// the SpawnWhat pool. The defaults are 12, 20, 26 and 36.
	/// </summary>
	public int difficulty1;

	public int difficulty2;

	public int difficulty3;

	public int difficulty4;

	/// <summary>
	/// Start copies these three values into module.groundLevelCount, module.airLevelCount and
	/// module.step.
	/// </summary>
	public int defaultCountGround;

	public int defaultCountAir;

	public int CountStep;

	/// <summary>
	/// Base game speed. Start multiplies it by SpeedMultiplier and writes the product to
	/// Time.timeScale.
	/// </summary>
	public float LevelSpeed;

	private float SpeedMultiplier;

	/// <summary>
	/// Start copies this to the static LevelDoorAmmount, so other scripts can read it without a
	/// reference to this component.
	/// </summary>
	public int DoorAmmount;

	[NonSerialized]
	public static int LevelDoorAmmount;

	private GameObject Character;

	private bool ReadyToRestart;

	[NonSerialized]
	public static float VolMusic;

	[NonSerialized]
	public static float VolSound;

	[NonSerialized]
	public static string nextLevelToLoad;

	/// <summary>
	/// Start replaces whatever is assigned here with the object named "SpawnPoint". Score is
	/// measured along x from it.
	/// </summary>
	public GameObject ZeroPoint;

	[NonSerialized]
	public static int startTime;

	[NonSerialized]
	public static float levelTime;

	[NonSerialized]
	public static int minutes;

	[NonSerialized]
	public static int seconds;

	/// <summary>
	/// score covers only the current level. TransferScore and TransferCoins carry earlier levels'
	/// totals through PlayerPrefs, and coins starts at TransferCoins, so it is a running total.
	/// </summary>
	[NonSerialized]
	public static int score;

	/// <summary>
	/// The highest score value reached so far. Update only writes score when the new value exceeds
	/// it, so score never drops during a level.
	/// </summary>
	private int controlScore;

	[NonSerialized]
	public static int coins;

	[NonSerialized]
	public static int TransferScore;

	[NonSerialized]
	public static int TransferCoins;

	/// <summary>
	/// Bonus added on top of the distance score. OnTriggerEnter raises it through Upgrade5, and
	/// Start clears it.
	/// </summary>
	[NonSerialized]
	public static int additionalScore;

	[NonSerialized]
	public static bool HaveKey;

	[NonSerialized]
	public static string thisLevelNameCoins;

	[NonSerialized]
	public static string thisLevelNameTime;

	public bool finalLevel;

	[NonSerialized]
	public static bool levelFinished;

	[NonSerialized]
	public static bool showButtons;

	[NonSerialized]
	public static bool reachedEnd;

	[NonSerialized]
	public static bool UpgradeCollected;

	public GameObject ScoreScreen;

	public GameObject PauseScreen;

	public GameObject PresentScreen;

	[NonSerialized]
	public static bool Paused;

	/// <summary>
	/// A request flag other code can raise. Update turns it into a pause through DoPauseF and then
	/// clears it.
	/// </summary>
	[NonSerialized]
	public static bool DoPause;

	private bool FinishScreen;

	[NonSerialized]
	public static GameObject[] SpawnWhat;

	[NonSerialized]
	public static GameObject[] SpawnWhatHard;

	[NonSerialized]
	public static GameObject[] SpawnWhatAir;

	[NonSerialized]
	public static GameObject[] SpawnWhatAirStart;

	[NonSerialized]
	public static GameObject[] SpawnWhatAirEnd;

	[NonSerialized]
	public static GameObject[] SpawnWhatBG;

	/// <summary>
	/// Start resets this to 1 on every load, then raises it according to Upgrade6.
	/// </summary>
	[NonSerialized]
	public static float ScoreMultiplier = 1f;

	public levelAttributes()
	{
		this.difficulty1 = 12;
		this.difficulty2 = 20;
		this.difficulty3 = 26;
		this.difficulty4 = 36;
		this.defaultCountGround = 1;
		this.defaultCountAir = 1;
		this.CountStep = 4;
		this.LevelSpeed = 0.95f;
		this.SpeedMultiplier = 1f;
		this.DoorAmmount = 2;
	}

	public virtual void Start()
	{
		levelAttributes.LevelDoorAmmount = this.DoorAmmount;
		levelAttributes.ScoreMultiplier = 1;
		this.Character = GameObject.Find("Character");
		this.ReadyToRestart = false;
		levelAttributes.Paused = false;
		// An Upgrade4 value of 2 gives 0.9 and 3 or more gives 0.85; anything else gives 1. With
		// the default LevelSpeed this yields a timeScale of 0.95, 0.855 or 0.8075.
		if (PlayerPrefs.GetInt("Upgrade4") > 1)
		{
			this.SpeedMultiplier = 0.9f;
			if (PlayerPrefs.GetInt("Upgrade4") > 2)
			{
				this.SpeedMultiplier = 0.85f;
			}
		}
		else
		{
			this.SpeedMultiplier = 1f;
		}
		Time.timeScale = this.LevelSpeed * this.SpeedMultiplier;
		levelAttributes.showButtons = false;
		levelAttributes.levelFinished = false;
		this.FinishScreen = false;
		levelAttributes.reachedEnd = false;
		// Truncated to whole seconds, so levelTime includes the fraction of the starting second.
		levelAttributes.startTime = (int)Time.time;
		// Level_01 begins a fresh run with zero carried score and coins. Every other scene resumes
		// the values OnTriggerEnter saved.
		if (Application.loadedLevelName == "Level_01")
		{
			levelAttributes.TransferScore = 0;
			levelAttributes.TransferCoins = 0;
		}
		else
		{
			levelAttributes.TransferScore = PlayerPrefs.GetInt("TransferScore");
			levelAttributes.TransferCoins = PlayerPrefs.GetInt("TransferCoins");
		}
		levelAttributes.coins = levelAttributes.TransferCoins;
		levelAttributes.score = 0;
		levelAttributes.additionalScore = 0;
		levelAttributes.VolMusic = PlayerPrefs.GetInt("VolMusic");
		levelAttributes.VolSound = PlayerPrefs.GetInt("VolSound");
		// Each pool is captured once by tag here. Update later replaces only SpawnWhat.
		levelAttributes.SpawnWhat = GameObject.FindGameObjectsWithTag("EasyModule");
		levelAttributes.SpawnWhatHard = GameObject.FindGameObjectsWithTag("HardModule");
		levelAttributes.SpawnWhatAir = GameObject.FindGameObjectsWithTag("AirModule");
		levelAttributes.SpawnWhatAirStart = GameObject.FindGameObjectsWithTag("AirStartModule");
		levelAttributes.SpawnWhatAirEnd = GameObject.FindGameObjectsWithTag("AirEndModule");
		levelAttributes.SpawnWhatBG = GameObject.FindGameObjectsWithTag("BGModule");
		module.SpawnCount = 0;
		module.BgCoord = new Vector3(0f, 0f, 0f);
		module.groundLevelCount = this.defaultCountGround;
		module.airLevelCount = this.defaultCountAir;
		module.step = this.CountStep;
		this.ZeroPoint = GameObject.Find("SpawnPoint");
		// The starting threshold is the rounded x of SpawnPoint, not zero.
		this.controlScore = (int)Mathf.Round(this.ZeroPoint.transform.position.x);
		// An Upgrade6 value of 2 gives a 1.05 multiplier and 3 gives 1.1; other values keep 1.
		if (PlayerPrefs.GetInt("Upgrade6") == 2)
		{
			levelAttributes.ScoreMultiplier = 1.05f;
		}
		if (PlayerPrefs.GetInt("Upgrade6") == 3)
		{
			levelAttributes.ScoreMultiplier = 1.1f;
		}
	}

	public virtual void Update()
	{
		// Example: with the character 12.6 units past ZeroPoint, a multiplier of 1.05 and no
		// bonus, the value is 13.23. If that exceeds controlScore, score becomes 13.
		if (((this.Character.transform.position.x - this.ZeroPoint.transform.position.x) * levelAttributes.ScoreMultiplier + levelAttributes.additionalScore > this.controlScore))
		{
			// When the rounded distance is not positive, score is set to 0 even if a bonus is
			// pending.
			if (Mathf.Round(this.Character.transform.position.x - this.ZeroPoint.transform.position.x) > 0)
			{
				levelAttributes.score = Mathf.RoundToInt((this.Character.transform.position.x - this.ZeroPoint.transform.position.x) * levelAttributes.ScoreMultiplier + levelAttributes.additionalScore);
			}
			else
			{
				levelAttributes.score = 0;
			}
			this.controlScore = levelAttributes.score;
		}
		if (!levelAttributes.levelFinished)
		{
			// Example: a levelTime of 125.4 gives minutes 2 and seconds 5. Time stops counting
			// once levelFinished is set.
			levelAttributes.levelTime = Time.time - levelAttributes.startTime;
			levelAttributes.minutes = (int)(levelAttributes.levelTime / 60);
			levelAttributes.seconds = (int)(levelAttributes.levelTime % 60);
		}
		else
		{
			if (!this.FinishScreen)
			{
				// FinishLevel sets FinishScreen before its first yield, so this starts the
				// coroutine only once.
				StartCoroutine_Auto(this.FinishLevel());
			}
		}
		// Escape opens the pause screen only during play, only when not already paused, and not
		// within the first 3.5 seconds after the level loads.
		if (!levelAttributes.levelFinished && Input.GetKeyDown(KeyCode.Escape) && !levelAttributes.Paused && !(Time.timeSinceLevelLoad <= 3.5f))
		{
			UnityEngine.Object.Instantiate(this.PauseScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			levelAttributes.Paused = true;
		}
		if ((levelAttributes.DoPause && !levelAttributes.Paused))
		{
			this.DoPauseF();
			levelAttributes.DoPause = false;
		}
		// ReadyToRestart is set only at the end of FinishLevel's score-screen branch. Jump then
		// restarts the run from Level_01 through the "loading" scene.
		if ((this.ReadyToRestart && Input.GetButtonDown("Jump")))
		{
			PlayerPrefs.SetString("levelToLoad", "Level_01");
			Application.LoadLevel("loading");
		}
		// These checks run every frame while SpawnCount equals a threshold. They widen SpawnWhat
		// to Simple plus Easy, then Simple only, then Hard plus Simple, then Hard only.
		if (module.SpawnCount == this.difficulty1)
		{
			levelAttributes.SpawnWhat = (RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("SimpleModule"), GameObject.FindGameObjectsWithTag("EasyModule")) as GameObject[]);
		}
		if (module.SpawnCount == this.difficulty2)
		{
			levelAttributes.SpawnWhat = GameObject.FindGameObjectsWithTag("SimpleModule");
		}
		if (module.SpawnCount == this.difficulty3)
		{
			levelAttributes.SpawnWhat = (RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("HardModule"), GameObject.FindGameObjectsWithTag("SimpleModule")) as GameObject[]);
		}
		if (module.SpawnCount == this.difficulty4)
		{
			levelAttributes.SpawnWhat = GameObject.FindGameObjectsWithTag("HardModule");
		}
	}

	/// <summary>
	/// Unity runs this as a coroutine. Only a collider tagged "Player" does anything, and the
	/// branch taken depends on finalLevel.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider hit)
	{
		if (((hit.gameObject.tag == "Player") && !this.finalLevel))
		{
			levelAttributes.reachedEnd = true;
			// An Upgrade5 value of 2 adds 200 bonus points on reaching the end and 3 adds 500.
			// This happens before the totals below are saved.
			if (PlayerPrefs.GetInt("Upgrade5") == 2)
			{
				levelAttributes.additionalScore += 200;
			}
			if (PlayerPrefs.GetInt("Upgrade5") == 3)
			{
				levelAttributes.additionalScore += 500;
			}
			// WaitForSeconds follows the scaled time set in Start, so the real delay is slightly
			// longer than 1.2 seconds.
			yield return new WaitForSeconds(1.2f);
			// Builds the next scene name from the current one. "Level_03" gives 3, then 4, is
			// padded to "04", and becomes "Level_04"; "Level_09" becomes "Level_10".
			string NextLevel = Application.loadedLevelName;
			NextLevel = NextLevel.Replace("Level_", string.Empty);
			NextLevel = RuntimeServices.op_Addition(UnityBuiltins.parseInt(NextLevel) + 1, string.Empty);
			if ((UnityBuiltins.parseInt(NextLevel) < 10))
			{
				NextLevel = RuntimeServices.op_Addition("0", NextLevel);
			}
			NextLevel = RuntimeServices.op_Addition("Level_", NextLevel);
			// coins minus TransferCoins is what was collected in this level alone, so only that
			// part is added to the stored Coins total.
			PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins") + levelAttributes.coins - levelAttributes.TransferCoins));
			PlayerPrefs.SetInt("TransferScore", levelAttributes.score + levelAttributes.TransferScore);
			PlayerPrefs.SetInt("TransferCoins", levelAttributes.coins);
			PlayerPrefs.SetString("levelToLoad", NextLevel);
			Application.LoadLevel("loading");
		}
		// On a final level this only sets the flag; Update notices it and runs FinishLevel.
		if (((hit.gameObject.tag == "Player") && this.finalLevel))
		{
			levelAttributes.levelFinished = true;
		}
	}

	/// <summary>
	/// Ends the whole run. It restores normal speed, banks coins, updates the high score, clears
	/// the carried totals, and shows either the present screen or the score screen.
	/// </summary>
	public virtual System.Collections.IEnumerator FinishLevel()
	{
		// Quarters the music volume held in memory; the PlayerPrefs value is left unchanged.
		levelAttributes.VolMusic = levelAttributes.VolMusic / 4;
		module.SpawnCount = 0;
		module.groundLevelCount = 1;
		module.airLevelCount = 1;
		// Reads a per-level PlayerPrefs key, the scene name followed by "Door", defaulting to 101
		// when it is absent.
		module.DoorModuleNumber = PlayerPrefs.GetInt(RuntimeServices.op_Addition(Application.loadedLevelName, "Door"), 101);
		Time.timeScale = 1f;
		this.FinishScreen = true;
		levelAttributes.levelFinished = true;
		PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins") + levelAttributes.coins - levelAttributes.TransferCoins));
		// The final total is level score plus running coins plus carried score. Coins count one
		// point each.
		PlayerPrefs.SetInt("CurrentScore", levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore);
		if ((PlayerPrefs.GetInt("HighScore") < levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore))
		{
			PlayerPrefs.SetInt("HighScore", levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore);
			PlayerPrefs.SetInt("RandomNum", Mathf.RoundToInt((levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore - 234) / 3));
		}
		// Zeroing these means the next run starting after Level_01 carries nothing over.
		PlayerPrefs.SetInt("TransferScore", 0);
		PlayerPrefs.SetInt("TransferCoins", 0);
		// PlayCount defaults to 7, so the first finish stores 8 and the third stores 10. The third
		// finish shows the present screen and resets the count to 0, and later every tenth finish
		// does the same. The tutorial level never resets it.
		PlayerPrefs.SetInt("PlayCount", PlayerPrefs.GetInt("PlayCount", 7) + 1);
		if ((PlayerPrefs.GetInt("PlayCount", 7) >= 10 && Application.loadedLevelName != "Level_Tutorial"))
		{
			PlayerPrefs.SetInt("PlayCount", 0);
			UnityEngine.Object.Instantiate(this.PresentScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
		}
		else
		{
			UnityEngine.Object.Instantiate(this.ScoreScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			// If no Character object exists, another score screen is spawned at once and again
			// after two seconds.
			GameObject ScreenObject = GameObject.Find("Character");
			if ((ScreenObject == null))
			{
				Debug.Log("shit happens");
				UnityEngine.Object.Instantiate(this.ScoreScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			}
			yield return new WaitForSeconds(2);
			if ((ScreenObject == null))
			{
				UnityEngine.Object.Instantiate(this.ScoreScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			}
			// Only this branch enables the Jump restart. After the present screen, ReadyToRestart
			// stays false.
			this.ReadyToRestart = true;
		}
	}

	/// <summary>
	/// Applies the same gate as the Escape check in Update: not finished, not paused, and more than
	/// 3.5 seconds after load.
	/// </summary>
	public virtual void DoPauseF()
	{
		if ((!levelAttributes.levelFinished && !levelAttributes.Paused && !(Time.timeSinceLevelLoad <= 3.5f)))
		{
			UnityEngine.Object.Instantiate(this.PauseScreen, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			levelAttributes.Paused = true;
		}
	}
}
