using System;
using UnityEngine;

[Serializable]
public class obstacle : MonoBehaviour
{
	/// <summary>
	/// One static flag shared by every obstacle; the most recent player enter or exit decides its
	/// value.
	/// </summary>
	[NonSerialized]
	public static bool hitObstacle;

	/// <summary>
	/// Read by movingPlatformCollider to stop carrying the player while they touch an obstacle.
	/// </summary>
	public virtual void OnTriggerStay(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			obstacle.hitObstacle = true;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			obstacle.hitObstacle = false;
		}
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		// Draws a grey translucent box sized by the object's local scale.
		Gizmos.DrawCube(this.transform.position, new Vector3(this.transform.localScale.x, this.transform.localScale.y, this.transform.localScale.z));
	}
}
