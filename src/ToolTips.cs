/*
 * Shows a tooltip while the player is inside this trigger. On entry it enables the tooltip mesh,
 * sets its image, plays the "start" animation and plays a sound at the level's sound volume. On
 * exit it plays "end" and waits for that clip's length. It then hides the mesh and, if destroyable
 * is set, removes the object.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UnityEngine.Animation))]
[RequireComponent(typeof(UnityEngine.Collider))]
public class ToolTips : MonoBehaviour
{
	public Texture TooltipImg;
	public GameObject TooltipMesh;
	public bool destroyable;
	private bool showTooltip;

	public void Start()
	{
		this.TooltipMesh.renderer.enabled = false;
	}

	public void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			this.TooltipMesh.renderer.enabled = true;
			this.TooltipMesh.renderer.material.mainTexture = this.TooltipImg;
			base.animation.Play("start");
			base.audio.volume = levelAttributes.VolSound;
			base.audio.Play();
		}
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, so the mesh is hidden
	/// only after the "end" clip has finished.
	/// </summary>
	public IEnumerator OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			base.animation.Play("end");
			yield return new WaitForSeconds(base.animation["end"].length);
			this.TooltipMesh.renderer.enabled = false;
			if (this.destroyable)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		yield break;
	}
}
