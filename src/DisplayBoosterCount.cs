/*
 * Every frame, shows on this object's text mesh the stored count under a key made from "b" and
 * BoosterID, such as "b1".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public class DisplayBoosterCount : MonoBehaviour
{
	public int BoosterID;

	private string boosterString;

	public DisplayBoosterCount()
	{
		this.BoosterID = 1;
	}

	public void Start()
	{
		// The key is built once here, so a later change to BoosterID does not change what Update
		// reads.
		this.boosterString = RuntimeServices.op_Addition("b", this.BoosterID);
	}

	public void Update()
	{
		((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt(this.boosterString, 0), String.Empty);
	}
}
