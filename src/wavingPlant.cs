/*
 * Slows the "idle" animation from speed 2 toward 0.1, and resets it to 2 when a Player-tagged
 * collider enters or any collider leaves the trigger.
 */
using UnityEngine;
public class wavingPlant : MonoBehaviour
{
	public float animSpeed;
	public float timeToStart;
	public wavingPlant()
	{
		this.animSpeed = 2.0f;
		this.timeToStart = 25.0f;
	}

	public virtual void Start ()
	{
		this.animSpeed = 2f;
	}

	public virtual void Update ()
	{
		// Decay is per frame: at 60 frames a second, 2 falls to 0.1 in 380 frames, about 6.3 s.
		if (!(this.animSpeed <= 0.1f))
		{
			this.animSpeed -= 0.005f;
		}
		else
		{
			this.animSpeed = 0.1f;
		}
		this.animation["idle"].speed = this.animSpeed;
	}

	public virtual void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			this.animSpeed = 2f;
		}
	}

	public virtual void OnTriggerExit (Collider hit)
	{
		this.animSpeed = 2f;
	}

}
