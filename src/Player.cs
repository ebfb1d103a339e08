using System;
using UnityEngine;

/// <summary>
/// The deer. Other scripts reach it through the statics: its object, its controller and its health.
/// </summary>
[Serializable]
public class Player : MonoBehaviour
{
	[NonSerialized]
	public static GameObject @object;

	[NonSerialized]
	public static PlatformerController controller;

	[NonSerialized]
	public static int health;

	// Health at the start of each level. The EXTRA HEART upgrade finds one more on the way.
	public int StartHealth = 1;

	public virtual void Start()
	{
		Player.@object = this.gameObject;
		Player.controller = (PlatformerController)this.GetComponent(typeof(PlatformerController));
		Player.health = this.StartHealth;
	}

	public static int CurHealth()
	{
		return Player.health;
	}
}
