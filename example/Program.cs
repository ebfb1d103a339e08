// Plays the host's part: builds Level_01 from the game's own components, the way its scene holds them,
// runs frames until the level asks for the next one, and prints what the run left.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Reset("Level_01");
		BuildLevel();
		while (Application.loadedLevelName == "Level_01") Host.Frame();
		Console.WriteLine("score " + PlayerPrefs.GetInt("TransferScore") + ", coins " + PlayerPrefs.GetInt("Coins")
			+ ", time " + levelAttributes.minutes + ":" + levelAttributes.seconds.ToString("00")
			+ ", next level " + PlayerPrefs.GetString("levelToLoad") + " through " + Application.loadedLevelName);
	}

	/// <summary>Level_01's objects; returns the Character.</summary>
	public static GameObject BuildLevel()
	{
		GameObject deer = Box("Character", 0f, 0f, 1f);
		deer.tag = "Player";
		deer.AddComponent<Collider>();
		deer.AddComponent<Rigidbody>();
		deer.AddComponent<PlatformerController>();
		deer.AddComponent<Player>();
		Box("SpawnPoint", 0f, 0f, 0f);
		// One template of each pool, kept off the track, and the door modules the level moves into place.
		foreach (string tag in new[] { "EasyModule", "SimpleModule", "HardModule", "AirModule", "AirStartModule", "AirEndModule" })
		{
			Module(tag.Replace("Module", string.Empty), -100f).gameObject.tag = tag;
		}
		GameObject background = Box("Background", 0f, -200f, 0f);
		background.tag = "BGModule";
		background.AddComponent<module>();
		for (int number = 100; number <= 103; number++) Module("Module" + number, -100f).ThisIsDoorModule = true;
		Module("Start", 0f);
		GameObject exit = Box("Exit", 400f, 0f, 4f);
		exit.AddComponent<Collider>();
		exit.AddComponent<levelAttributes>();
		return deer;
	}

	private static module Module(string name, float y)
	{
		GameObject piece = Box(name, 0f, y, 20f);
		piece.AddComponent<Collider>();
		return piece.AddComponent<module>();
	}

	private static GameObject Box(string name, float x, float y, float size)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		go.transform.localScale = new Vector3(size, size, size);
		return go;
	}
}
