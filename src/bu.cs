/*
 * Turns an object into a mouse button: hovering tints it Color1, plays an "over" animation if an
 * Animation is present and, unless closeButton is set, grows x and y by 10%; leaving undoes this
 * with Color2 and "out". A click loads the scene named Link, opens Link as a URL when WebLink is
 * set, or otherwise, for a closeButton, quits.
 */
using UnityEngine;
public class bu : MonoBehaviour
{
	public string Link;
	public Color Color1;
	public Color Color2;
	float defaultScale ;
	public bool closeButton;
	public bool WebLink;
	public bu()
	{
		this.Color1 = Color.black;
		this.Color2 = Color.white;
	}

	public virtual void Start ()
	{
		this.defaultScale = this.transform.localScale.x;
		// Overwrites Color2 with the material's own colour, so exit restores the starting tint
		// whatever the inspector held.
		this.Color2 = this.renderer.material.color;
	}

	public virtual void OnMouseOver ()
	{
		if (!this.closeButton)
		{
			Vector3 scale = this.transform.localScale;
			scale.x = this.defaultScale*1.1f;
			scale.y = this.defaultScale*1.1f;
			this.transform.localScale = scale;
		}
		this.renderer.material.color = this.Color1;
		if (this.GetComponent(typeof(Animation)) != null)
		{
			this.animation.Play("over");
		}
	}

	public virtual void OnMouseExit ()
	{
		if (!this.closeButton)
		{
			Vector3 scale = this.transform.localScale;
			scale.x = this.defaultScale;
			scale.y = this.defaultScale;
			this.transform.localScale = scale;
		}
		this.renderer.material.color = this.Color2;
		if (this.GetComponent(typeof(Animation)) != null)
		{
			this.animation.Play("out");
		}
	}

	public virtual void OnMouseDown ()
	{
		if (!this.closeButton && !this.WebLink)
		{
			Application.LoadLevel(this.Link);
			Time.timeScale = 1f;
		}
		else
		{
			if (this.WebLink)
			{
				Application.OpenURL(this.Link);
			}
			else
			{
				Application.Quit();
			}
		}
	}

}
