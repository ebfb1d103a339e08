/*
 * Opens a chain of up to nine target objects when the player presses E inside this trigger. Enter
 * and exit track presence, Update fires at most once per scene load because switched is never
 * cleared, and Work plays the switch and target animations. Each assigned target after the first
 * starts pauseTime seconds after the previous one.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class @switch : MonoBehaviour
{
	/// <summary>
	/// Used without a null check in Work and OnDrawGizmos, so it must be assigned. Targets 2 to 9
	/// are optional.
	/// </summary>
	public GameObject targetObject;

	public GameObject targetObject2;

	public GameObject targetObject3;

	public GameObject targetObject4;

	public GameObject targetObject5;

	public GameObject targetObject6;

	public GameObject targetObject7;

	public GameObject targetObject8;

	public GameObject targetObject9;

	public GameObject switchObject;

	/// <summary>
	/// Delay inserted before each optional target that is assigned. Unassigned ones add no delay.
	/// </summary>
	public float pauseTime = 0.2f;

	public AudioClip Sound_fx;

	private bool switched;

	private bool inUse;

	private bool inTrigger;

	public virtual void Start()
	{
		this.switched = false;
		this.inUse = false;
	}

	/// <summary>
	/// Only the player entering or leaving sets inTrigger.
	/// </summary>
	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			this.inTrigger = true;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			this.inTrigger = false;
		}
	}

	public virtual void Update()
	{
		// switched is set before the coroutine starts and never reset, so the switch works only
		// once.
		if ((!this.switched && this.inTrigger && Input.GetKeyDown("e")))
		{
			this.switched = true;
			this.StartCoroutine_Auto(this.Work());
		}
	}

	public virtual IEnumerator Work()
	{
		// The sound plays at the global effects volume read from PlayerPrefs by levelAttributes.
		AudioSource.PlayClipAtPoint(this.Sound_fx, this.transform.position, levelAttributes.VolSound);
		// Setting time to 0 and speed to 1 rewinds each animation so it plays forward from the
		// start.
		this.switchObject.animation["switch_animation"].speed = 1;
		this.switchObject.animation["switch_animation"].time = 0;
		this.switchObject.animation.Play("switch_animation");
		this.targetObject.animation["open"].speed = 1;
		this.targetObject.animation["open"].time = 0;
		this.targetObject.animation.Play("open");
		// Example: with pauseTime 0.2 and only targets 1, 2 and 4 assigned, they open at 0, 0.2
		// and 0.4 seconds.
		if ((this.targetObject2 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject2.animation["open"].speed = 1;
			this.targetObject2.animation["open"].time = 0;
			this.targetObject2.animation.Play("open");
		}
		if ((this.targetObject3 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject3.animation["open"].speed = 1;
			this.targetObject3.animation["open"].time = 0;
			this.targetObject3.animation.Play("open");
		}
		if ((this.targetObject4 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject4.animation["open"].speed = 1;
			this.targetObject4.animation["open"].time = 0;
			this.targetObject4.animation.Play("open");
		}
		if ((this.targetObject5 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject5.animation["open"].speed = 1;
			this.targetObject5.animation["open"].time = 0;
			this.targetObject5.animation.Play("open");
		}
		if ((this.targetObject6 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject6.animation["open"].speed = 1;
			this.targetObject6.animation["open"].time = 0;
			this.targetObject6.animation.Play("open");
		}
		if ((this.targetObject7 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject7.animation["open"].speed = 1;
			this.targetObject7.animation["open"].time = 0;
			this.targetObject7.animation.Play("open");
		}
		if ((this.targetObject8 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject8.animation["open"].speed = 1;
			this.targetObject8.animation["open"].time = 0;
			this.targetObject8.animation.Play("open");
		}
		if ((this.targetObject9 != null))
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject9.animation["open"].speed = 1;
			this.targetObject9.animation["open"].time = 0;
			this.targetObject9.animation.Play("open");
		}
	}

	public virtual void OnDrawGizmos()
	{
		// Draws a yellow line from the switch to each assigned target.
		Gizmos.color = new Color(1f, 1f, 0f, 1f);
		Gizmos.DrawLine(this.transform.position, this.targetObject.transform.position);
		if ((this.targetObject2 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject2.transform.position);
		}
		if ((this.targetObject3 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject3.transform.position);
		}
		if ((this.targetObject4 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject4.transform.position);
		}
		if ((this.targetObject5 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject5.transform.position);
		}
		if ((this.targetObject6 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject6.transform.position);
		}
		if ((this.targetObject7 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject7.transform.position);
		}
		if ((this.targetObject8 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject8.transform.position);
		}
		if ((this.targetObject9 != null))
		{
			Gizmos.DrawLine(this.transform.position, this.targetObject9.transform.position);
		}
	}
}
