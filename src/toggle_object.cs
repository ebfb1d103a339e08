/*
 * On Start, leaves this object active only when its parent's world position has y exactly 0; it
 * needs a parent.
 */
using UnityEngine;
public class toggle_object : MonoBehaviour
{
	public toggle_object()
	{
	}

	public virtual void Start ()
	{
		if (this.transform.parent.position.y != 0)
		{
			this.gameObject.SetActive(false);
		}
		else
		{
			this.gameObject.SetActive(true);
		}
	}

	public virtual void Update ()
	{
	}

}
