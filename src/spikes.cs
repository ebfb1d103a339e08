using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class spikes : MonoBehaviour
{
	public float force = 4.2f;

	private bool canHurt;

	private bool inTrigger;

	public GameObject fx;

	private bool cooldown;

	public virtual void OnTriggerStay(Collider hit)
	{
		// Only hurts while the player controller allows it and the player is alive, and only for
		// the player's own object.
		if ((PlatformerController.canHurt && Player.CurHealth() > 0))
		{
			if ((hit.gameObject != Player.@object))
			{
				return;
			}
			if (this.GetComponent(typeof(UnityEngine.Animation)) != null)
			{
				this.animation.CrossFade("act");
			}
			// This is called on every physics step the player stays inside. Only the effect spawn
			// is limited by the cooldown.
			Player.controller.OnSpikes(this);
			// The effect spawns at most once every two seconds, since CoolDown clears the flag
			// after that delay.
			if ((!this.cooldown))
			{
				Instantiate(this.fx, hit.transform.position, Quaternion.Euler(0f, 180f, 0f));
				this.cooldown = true;
				this.StartCoroutine_Auto(this.CoolDown());
			}
		}
	}

	public virtual IEnumerator CoolDown()
	{
		yield return new WaitForSeconds(2);
		this.cooldown = false;
	}
}
