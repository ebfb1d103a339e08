using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the deer forward along x until the level's exit. shop eases direction to 0 to stop it and back to 1 to let it run on.
/// </summary>
[Serializable]
public class PlatformerController : MonoBehaviour
{
	[NonSerialized]
	public static bool canHurt;

	[NonSerialized]
	public static float direction;

	public float speed = 10f;

	// Seconds after a hurt in which spikes can't hurt again.
	public float hurtPause = 1f;

	public virtual void Start()
	{
		PlatformerController.canHurt = true;
		PlatformerController.direction = 1f;
	}

	public virtual void Update()
	{
		// The deer stops at the level's exit.
		if (levelAttributes.reachedEnd || levelAttributes.levelFinished)
		{
			return;
		}
		Vector3 position = this.transform.position;
		position.x = position.x + this.speed * PlatformerController.direction * Time.deltaTime;
		this.transform.position = position;
	}

	/// <summary>
	/// spikes calls this on every physics step the deer stays on them, so one touch takes one health.
	/// </summary>
	public virtual void OnSpikes(spikes hurter)
	{
		if (PlatformerController.canHurt)
		{
			Player.health -= 1;
			PlatformerController.canHurt = false;
			this.StartCoroutine_Auto(this.HurtPause());
		}
	}

	public virtual IEnumerator HurtPause()
	{
		yield return new WaitForSeconds(this.hurtPause);
		PlatformerController.canHurt = true;
	}
}
