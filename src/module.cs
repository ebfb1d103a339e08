/*
 * Runs an endless runner track built from 20-unit sections. When the player enters a section's
 * trigger, that section spawns the next piece ahead of it once, in a cycle kept in static counters
 * shared by every section. The cycle is a number of ground pieces, then a door, an air start
 * piece, air pieces and an air end piece. After each cycle the ground and air counts grow by step,
 * and the game's time scale rises toward MaxTimeScale. Background pieces are placed separately at
 * BgCoord, 40 units apart, while the character is near. Sections left far behind the character are
 * destroyed.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[AddComponentMenu("Scripts/Runner/Module")]
public class module : MonoBehaviour
{
	public bool ThisIsDoorModule;
	private bool Spawned;
	private float Distance;
	private GameObject Character;
	[NonSerialized]
	public static float SpawnCount;
	[NonSerialized]
	public static float cameraDistance = 21f;
	[NonSerialized]
	public static int step;
	[NonSerialized]
	public static int groundLevelCount = 1;
	[NonSerialized]
	public static int airLevelCount = 1;
	private String DoorModuleToLoad;
	[NonSerialized]
	public static int DoorModuleNumber;
	private GameObject DoorModule;
	public GameObject SpawnThisBG;
	[NonSerialized]
	public static Vector3 BgCoord = new Vector3(0f, 0f, 0f);
	[NonSerialized]
	public static int doorSpawned;
	[NonSerialized]
	public static float MaxTimeScale = 1.5f;

	/// <summary>
	/// Sections at ground height that are not backgrounds become Untagged. A section above or below
	/// ground that keeps any other tag starts with all of its children inactive; every other
	/// section has its children active.
	/// </summary>
	public void Start()
	{
		this.Character = GameObject.Find("Character");
		if (base.transform.position.y == 0f && base.gameObject.tag != "BGModule")
		{
			base.gameObject.tag = "Untagged";
		}
		if (!RuntimeServices.EqualityOperator(base.transform.position, 0) && base.gameObject.tag != "Untagged" && base.gameObject.tag != "BGModule")
		{
			for (int i = 0; i < base.transform.childCount; i++)
			{
				base.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		else
		{
			for (int j = 0; j < base.transform.childCount; j++)
			{
				base.transform.GetChild(j).gameObject.SetActive(true);
			}
		}
		// An Upgrade4 level of 2 or 3 lowers the time-scale cap from 1.5 to 1.4 or 1.3.
		if (PlayerPrefs.GetInt("Upgrade4") == 2)
		{
			module.MaxTimeScale = 1.4f;
		}
		if (PlayerPrefs.GetInt("Upgrade4") == 3)
		{
			module.MaxTimeScale = 1.3f;
		}
		// Statics keep their values between level loads, so only sections created in the first 5
		// seconds of a level reset the door count.
		if (Time.timeSinceLevelLoad < 5f)
		{
			module.doorSpawned = 0;
		}
	}

	public void Update()
	{
		// Only horizontal distance counts. Ground pieces go beyond 65 units and backgrounds beyond
		// 120, in both cases only at height 0.
		this.Distance = Mathf.Abs(this.Character.transform.position.x - base.transform.position.x);
		if (this.Distance > 65f && base.transform.position.y == 0f && base.gameObject.tag != "BGModule")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
		if (this.Distance > 120f && base.transform.position.y == 0f && base.gameObject.tag == "BGModule")
		{
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
	}

	public IEnumerator OnTriggerEnter(Collider hit)
	{
		// A zero BgCoord means no background position has been set yet. The first player contact
		// sets it 50 units ahead of this section.
		if (module.BgCoord == new Vector3(0f, 0f, 0f) && hit.gameObject.tag == "Player")
		{
			module.BgCoord = base.transform.position;
			module.BgCoord.x = module.BgCoord.x + 50f;
		}
		this.Character = GameObject.Find("Character");
		// Spawned makes each section trigger at most one spawn, however often the player enters
		// it.
		if (!this.Spawned && hit.gameObject.tag == "Player")
		{
			// The next piece goes 20 units ahead of this section, at height 0 and depth 0.
			Vector3 spawnPosition = base.transform.position;
			spawnPosition.x = base.transform.position.x + 20f;
			spawnPosition.y = 0f;
			spawnPosition.z = 0f;
			GameObject groundModule = levelAttributes.SpawnWhat[UnityEngine.Random.Range(0, levelAttributes.SpawnWhat.Length)];
			GameObject airModule = levelAttributes.SpawnWhatAir[UnityEngine.Random.Range(0, levelAttributes.SpawnWhatAir.Length)];
			GameObject airStartModule = levelAttributes.SpawnWhatAirStart[UnityEngine.Random.Range(0, levelAttributes.SpawnWhatAirStart.Length)];
			GameObject airEndModule = levelAttributes.SpawnWhatAirEnd[UnityEngine.Random.Range(0, levelAttributes.SpawnWhatAirEnd.Length)];
			this.SpawnThisBG = levelAttributes.SpawnWhatBG[UnityEngine.Random.Range(0, levelAttributes.SpawnWhatBG.Length)];
			// Door sections are existing scene objects named "Module" plus a number. If the
			// current number finds none, the number saved for this level is used, starting at 101.
			this.DoorModuleToLoad = RuntimeServices.op_Addition("Module", module.DoorModuleNumber);
			this.DoorModule = GameObject.Find(this.DoorModuleToLoad);
			if (this.DoorModule == null)
			{
				module.DoorModuleNumber = PlayerPrefs.GetInt(RuntimeServices.op_Addition(Application.loadedLevelName, "Door"), 101);
				this.DoorModuleToLoad = RuntimeServices.op_Addition("Module", module.DoorModuleNumber);
				this.DoorModule = GameObject.Find(this.DoorModuleToLoad);
			}
			// Worked cycle with 1 ground and 1 air piece: count 0 gives ground; 1 gives door; 2
			// gives air start; 3 gives air; 4 gives air end; then 5 resets to 0.
			if (module.SpawnCount < module.groundLevelCount)
			{
				module.cameraDistance = 21f;
				UnityEngine.Object.Instantiate(groundModule, spawnPosition, Quaternion.Euler(0f, 0f, 0f));
			}
			// Doors are moved into place, not created. Their number runs 101, 102, 103 and then
			// wraps back to 101. The number is saved per level so a replay resumes from it.
			if (module.SpawnCount == module.groundLevelCount && module.doorSpawned < levelAttributes.LevelDoorAmmount)
			{
				module.doorSpawned++;
				module.cameraDistance = 21f;
				this.DoorModule.transform.position = spawnPosition + new Vector3(20f, 0f, 0f);
				PlayerPrefs.SetInt(RuntimeServices.op_Addition(Application.loadedLevelName, "Door"), module.DoorModuleNumber);
				module.DoorModuleNumber++;
				if (module.DoorModuleNumber > 103)
				{
					module.DoorModuleNumber = 101;
				}
			}
			else if (module.SpawnCount == module.groundLevelCount)
			{
				// Once this level's door allowance is used up, the scene object "Module100" is
				// placed at the door slot instead, and the saved door number goes back to 101.
				this.DoorModule = GameObject.Find("Module100");
				this.DoorModule.transform.position = spawnPosition + new Vector3(20f, 0f, 0f);
				PlayerPrefs.SetInt(RuntimeServices.op_Addition(Application.loadedLevelName, "Door"), 101);
			}
			if (module.SpawnCount == module.groundLevelCount + 1)
			{
				// The camera distance is raised for the air start piece and eased back for the
				// first air piece.
				module.cameraDistance = 24f;
				UnityEngine.Object.Instantiate(airStartModule, spawnPosition + new Vector3(20f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			}
			if (module.SpawnCount == module.groundLevelCount + 2)
			{
				module.cameraDistance = 22f;
				UnityEngine.Object.Instantiate(airModule, spawnPosition + new Vector3(20f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			}
			// Middle air pieces go only 20 units ahead, while the air start piece and the first
			// air piece go 40.
			if (module.SpawnCount > module.groundLevelCount + 2 && module.SpawnCount < module.groundLevelCount + module.airLevelCount + 2)
			{
				UnityEngine.Object.Instantiate(airModule, spawnPosition, Quaternion.Euler(0f, 0f, 0f));
			}
			if (module.SpawnCount == module.groundLevelCount + module.airLevelCount + 2)
			{
				UnityEngine.Object.Instantiate(airEndModule, spawnPosition, Quaternion.Euler(0f, 0f, 0f));
				// Each completed cycle adds 0.1 to the time scale while it is below the cap. From
				// 1.0 with a cap of 1.5, that takes five cycles.
				if (Time.timeScale < module.MaxTimeScale)
				{
					Time.timeScale += 0.1f;
				}
			}
			module.SpawnCount += 1f;
			// When the cycle is complete, the count restarts and both piece counts grow by step
			// for the next cycle.
			if (module.SpawnCount > module.groundLevelCount + module.airLevelCount + 2)
			{
				module.SpawnCount = 0f;
				module.groundLevelCount += module.step;
				module.airLevelCount += module.step;
			}
			this.Spawned = true;
		}
		// Background spawning runs for any collider that enters, not only the player. It runs
		// again 2 seconds later so the backgrounds keep up with a moving character.
		this.SpawnBgModule();
		yield return new WaitForSeconds(2f);
		this.SpawnBgModule();
		yield break;
	}

	/// <summary>
	/// Spawns one random background at BgCoord when the character is within 81 units of it, then
	/// moves BgCoord 40 units on. For example, with the character at x 10 and BgCoord at 60, one
	/// spawns and BgCoord becomes 100. At that point the distance is 90, so the next call spawns
	/// nothing.
	/// </summary>
	public void SpawnBgModule()
	{
		if (Mathf.Abs(this.Character.transform.position.x - module.BgCoord.x) < 81f)
		{
			this.SpawnThisBG = levelAttributes.SpawnWhatBG[UnityEngine.Random.Range(0, levelAttributes.SpawnWhatBG.Length)];
			UnityEngine.Object.Instantiate(this.SpawnThisBG, module.BgCoord, Quaternion.Euler(0f, 0f, 0f));
			module.BgCoord.x = module.BgCoord.x + 40f;
		}
	}

	/// <summary>
	/// In the editor, outlines the section's 20-unit length with a translucent yellow box.
	/// </summary>
	public void OnDrawGizmos()
	{
		Gizmos.color = new Color(0.5f, 0.5f, 0f, 0.5f);
		Gizmos.DrawCube(base.transform.position, new Vector3(20f, 1f, 2f));
	}
}
