/*
 * Shows the stored high score on this object's text mesh once, at startup.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public class DisplayUserScore : MonoBehaviour
{

	public void Start()
	{
		((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(String.Empty, PlayerPrefs.GetInt("HighScore"));
	}
}
