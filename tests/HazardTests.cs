/*
 * Puts a deer that never moves (speed 0) beside spikes or on a moving platform. It checks health,
 * spawned effects, the platform's return after the deer dies, and how the platform carries the
 * deer until an obstacle is touched.
 */
using UnityEngine;
using Xunit;

public class HazardTests
{
	static GameObject Deer(int health)
	{
		GameObject deer = Scene.Deer();
		deer.Add<PlatformerController>(c => c.speed = 0f);
		deer.Add<Player>(p => p.StartHealth = health);
		return deer;
	}

	static GameObject Platform(float from)
	{
		// The platform moves toward targets A at x = from and B at x = from + 10 at speed 1, and
		// its animated mesh is kept apart at y = −50.
		GameObject a = Scene.Make("A", from, 0f, 0f), b = Scene.Make("B", from + 10f, 0f, 0f), mesh = Scene.Make("Mesh", 0f, -50f, 0f);
		mesh.Clip("MeshAnimation", 1f);
		GameObject platform = Scene.Make("Platform", 0f, 0f, 4f);
		platform.Add<Collider>();
		platform.Add<movingPlatformCollider>();
		platform.Add<movingPlatform>(p => { p.targetA = a; p.targetB = b; p.AnimatedMesh = mesh; p.speed = 1f; p.Restartable = true; });
		return platform;
	}

	[Fact]
	public void SpikesHurtOncePerTouchAndARestartablePlatformReturnsAfterDeath()
	{
		Host.Reset("Level_01");
		Deer(3);
		GameObject fx = Host.Prefab("Fx");
		fx.tag = "Effect";
		GameObject spiked = Scene.Make("Spikes");
		spiked.Add<Collider>();
		spiked.Add<spikes>(s => s.fx = fx);
		GameObject platform = Platform(20f);

		// Health drops once in each window checked: 2 by 0.5 s, 1 by 1.5 s and 0 by 2.5 s. Only at
		// the death are two effects live.
		Host.Run(0.5f);
		Assert.Equal(2, Player.CurHealth());
		Assert.Single(GameObject.FindGameObjectsWithTag("Effect"));
		Host.Run(1f);
		Assert.Equal(1, Player.CurHealth());
		Assert.Single(GameObject.FindGameObjectsWithTag("Effect"));
		Host.Run(1f);
		Assert.Equal(0, Player.CurHealth());
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Effect").Length);

		// After the death the restartable platform is found past x = 20, and 0.2 s later it is
		// back exactly at A.
		Host.Run(1.5f);
		Assert.True(platform.transform.position.x > 20f);
		Host.Run(0.2f);
		Assert.Equal(new Vector3(20f, 0f, 0f), platform.transform.position);
	}

	[Fact]
	public void PlatformCarriesTheDeerUntilItTouchesAnObstacle()
	{
		Host.Reset("Level_01");
		// obstacle.hitObstacle is static, so it is cleared before the run.
		obstacle.hitObstacle = false;
		GameObject deer = Deer(1), platform = Platform(0f);
		Host.Run(2f);
		Assert.True(deer.transform.position.x > 0.5f);
		Assert.Equal(platform.transform.position.x, deer.transform.position.x, 3);

		// The block is placed where the deer stands. Within the next second the deer leaves the
		// platform, which moves on to more than 0.5 ahead of it.
		GameObject block = Scene.Make("Block", deer.transform.position.x);
		block.Add<Collider>();
		block.Add<obstacle>();
		Host.Run(1f);
		Assert.Null(deer.transform.parent);
		Assert.True(platform.transform.position.x > deer.transform.position.x + 0.5f);
	}
}
