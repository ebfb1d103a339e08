/*
 * Drives a timed switch that opens a row of targets and closes them again. The first OnTriggerStay
 * with switched false plays the switch animation, starts the "open" animation on targetObject and
 * then on each assigned optional target, pauseTime apart, plays Sound_fx partway through and sets
 * timerStart. Update starts Action once timerStart is set and the trigger has been left. Action
 * runs the switch animation backward over timer seconds while this object's AudioSource plays,
 * reverses every "open" animation in the same staggered order, and finally clears switched so the
 * next stay can restart the cycle.
 */
using System;
using UnityEngine;
using System.Collections;
public class switch_timed : MonoBehaviour
{
	/// <summary>
	/// Required: it is used without a null check when opening, closing and drawing gizmos, and its
	/// open clip length sets the waits; targetObject2 to targetObject10 are optional and skipped
	/// when null.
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
	public GameObject targetObject10;
	public AudioClip Sound_fx;
	public GameObject switchObject;
	private bool switched;
	private bool inUse;
	private bool timerStart;
	/// <summary>
	/// Seconds the switch takes to run back, which is also the delay before the targets close; the
	/// default is 5.
	/// </summary>
	public float timer;
	public bool leftTrigger;
	/// <summary>
	/// Gap in seconds between starting one target and the next; the default is 0.2.
	/// </summary>
	public float pauseTime;
	public switch_timed()
	{
		this.timer = 5f;
		this.pauseTime = 0.2f;
	}

	public virtual void Start ()
	{
		this.switched = false;
		this.inUse = false;
	}

	public virtual void Update ()
	{
		// Action clears timerStart before its first yield, and StartCoroutine runs it up to that
		// point at once, so this starts only one Action per cycle.
		if (this.timerStart && this.leftTrigger)
		{
			StartCoroutine(this.Action());
		}
	}

	/// <summary>
	/// Unity runs this as a coroutine on every physics step while a collider stays inside; each
	/// call first clears leftTrigger, so Action can start only after an exit with no later stay.
	/// </summary>
	public virtual IEnumerator OnTriggerStay ()
	{
		this.leftTrigger = false;
		if (!this.switched)
		{
			this.inUse = true;
			this.switched = true;
			this.switchObject.animation["switch_timed_animation"].speed = 1;
			// Rewinding to time 0 at speed 1 replays the clip forward from its start, even after
			// Action left it reversed in the last cycle.
			this.switchObject.animation["switch_timed_animation"].time = 0;
			this.switchObject.animation.Play("switch_timed_animation");
			this.targetObject.animation["open"].speed = 1;
			this.targetObject.animation["open"].time = 0;
			this.targetObject.animation.Play("open");
			if (this.targetObject2 != null)
			{
				// Each assigned target waits pauseTime before starting, so with all ten set and
				// pauseTime 0.2 the last opens 1.8 s after the first.
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject2.animation["open"].speed = 1;
				this.targetObject2.animation["open"].time = 0;
				this.targetObject2.animation.Play("open");
			}
			if (this.targetObject3 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject3.animation["open"].speed = 1;
				this.targetObject3.animation["open"].time = 0;
				this.targetObject3.animation.Play("open");
			}
			if (this.targetObject4 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject4.animation["open"].speed = 1;
				this.targetObject4.animation["open"].time = 0;
				this.targetObject4.animation.Play("open");
			}
			if (this.targetObject5 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject5.animation["open"].speed = 1;
				this.targetObject5.animation["open"].time = 0;
				this.targetObject5.animation.Play("open");
			}
			if (this.targetObject6 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject6.animation["open"].speed = 1;
				this.targetObject6.animation["open"].time = 0;
				this.targetObject6.animation.Play("open");
			}
			if (this.targetObject7 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject7.animation["open"].speed = 1;
				this.targetObject7.animation["open"].time = 0;
				this.targetObject7.animation.Play("open");
			}
			if (this.targetObject8 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject8.animation["open"].speed = 1;
				this.targetObject8.animation["open"].time = 0;
				this.targetObject8.animation.Play("open");
			}
			if (this.targetObject9 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject9.animation["open"].speed = 1;
				this.targetObject9.animation["open"].time = 0;
				this.targetObject9.animation.Play("open");
			}
			if (this.targetObject10 != null)
			{
				yield return new WaitForSeconds(this.pauseTime);
				this.targetObject10.animation["open"].speed = 1;
				this.targetObject10.animation["open"].time = 0;
				this.targetObject10.animation.Play("open");
			}
			// Sound_fx plays at 60% of targetObject's open length after the last target starts,
			// and timerStart is set after the remaining 40%; with a 1 s clip that is 0.6 s, then
			// 0.4 s.
			yield return new WaitForSeconds(this.targetObject.animation["open"].length*0.6f);
			AudioSource.PlayClipAtPoint(this.Sound_fx,this.transform.position, levelAttributes.VolSound);
			yield return new WaitForSeconds(this.targetObject.animation["open"].length*0.4f);
			// If the occupant has already left, the next Update starts Action; otherwise the
			// switch waits for OnTriggerExit.
			this.timerStart = true;
		}
	}

	public virtual void OnTriggerExit ()
	{
		this.leftTrigger = true;
	}

	public virtual IEnumerator Action ()
	{
		// Volume is read again from levelAttributes.VolSound each cycle.
		this.audio.volume =  levelAttributes.VolSound;
		this.audio.Play();
		this.timerStart = false;
		// A negative speed starting at the clip's end plays it backward to its start in exactly
		// timer seconds: a 1 s clip with timer 5 runs at -0.2. timer must be above zero for this
		// speed to be finite.
		float stretchSpeed = this.switchObject.animation["switch_timed_animation"].length/this.timer;
		this.switchObject.animation["switch_timed_animation"].speed = -stretchSpeed;
		this.switchObject.animation["switch_timed_animation"].time = this.switchObject.animation["switch_timed_animation"].length;
		this.switchObject.animation.Play("switch_timed_animation");
		// Targets stay open until the countdown has fully run.
		yield return new WaitForSeconds(this.timer);
		this.audio.Stop();
		AudioSource.PlayClipAtPoint(this.Sound_fx,this.transform.position, levelAttributes.VolSound);
		// Starting at the end with speed -1 plays the open clip backward, closing the target at
		// normal pace.
		this.targetObject.animation["open"].speed = -1;
		this.targetObject.animation["open"].time = this.targetObject.animation["open"].length;
		this.targetObject.animation.Play("open");
		if (this.targetObject2 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject2.animation["open"].speed = -1;
			this.targetObject2.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject2.animation.Play("open");
		}
		if (this.targetObject3 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject3.animation["open"].speed = -1;
			this.targetObject3.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject3.animation.Play("open");
		}
		if (this.targetObject4 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject4.animation["open"].speed = -1;
			this.targetObject4.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject4.animation.Play("open");
		}
		if (this.targetObject5 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject5.animation["open"].speed = -1;
			this.targetObject5.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject5.animation.Play("open");
		}
		if (this.targetObject6 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject6.animation["open"].speed = -1;
			this.targetObject6.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject6.animation.Play("open");
		}
		if (this.targetObject7 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject7.animation["open"].speed = -1;
			this.targetObject7.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject7.animation.Play("open");
		}
		if (this.targetObject8 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject8.animation["open"].speed = -1;
			this.targetObject8.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject8.animation.Play("open");
		}
		if (this.targetObject9 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject9.animation["open"].speed = -1;
			this.targetObject9.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject9.animation.Play("open");
		}
		if (this.targetObject10 != null)
		{
			yield return new WaitForSeconds(this.pauseTime);
			this.targetObject10.animation["open"].speed = -1;
			this.targetObject10.animation["open"].time = this.targetObject.animation["open"].length;
			this.targetObject10.animation.Play("open");
		}
		// Waiting one more open length lets the closing animations play before switched is cleared
		// and a new stay can restart the cycle.
		yield return new WaitForSeconds(this.targetObject.animation["open"].length);
		this.inUse = false;
		this.switched = false;
	}

	/// <summary>
	/// Editor only: draws yellow lines from the switch to each assigned target, to show its wiring
	/// in the Scene view.
	/// </summary>
	public virtual void OnDrawGizmos ()
	{
		Gizmos.color = new Color(1.0f,1.0f,0,1.0f);
		Gizmos.DrawLine(this.transform.position,this.targetObject.transform.position);
		if (this.targetObject2 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject2.transform.position);
		}
		if (this.targetObject3 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject3.transform.position);
		}
		if (this.targetObject4 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject4.transform.position);
		}
		if (this.targetObject5 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject5.transform.position);
		}
		if (this.targetObject6 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject6.transform.position);
		}
		if (this.targetObject7 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject7.transform.position);
		}
		if (this.targetObject8 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject8.transform.position);
		}
		if (this.targetObject9 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject9.transform.position);
		}
		if (this.targetObject10 != null)
		{
			Gizmos.DrawLine(this.transform.position,this.targetObject10.transform.position);
		}
	}

}
