/*
 * Removes this object as soon as the linked text mesh shows anything other than a single
 * underscore.
 */
using System;
using UnityEngine;

public class DestroyLoadingAnimation : MonoBehaviour
{
	public GameObject ListMesh;

	public void Start()
	{
	}

	public void Update()
	{
		if (((TextMesh)this.ListMesh.GetComponent(typeof(TextMesh))).text != "_")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
