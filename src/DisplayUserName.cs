/*
 * Each frame, copies one player preference, named by StringName, to this object's text mesh.
 * Int_Float_String selects whether it is read as an int, a float or a string.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public class DisplayUserName : MonoBehaviour
{
	public string StringName;
	public string Int_Float_String;

	public DisplayUserName()
	{
		this.StringName = "UserName";
		this.Int_Float_String = "String";
	}

	public void Update()
	{
		// Only the exact values "Int", "Float" and "String" write anything; any other value leaves
		// the text as it was.
		if (this.Int_Float_String == "Int")
		{
			((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt(this.StringName), String.Empty);
		}
		if (this.Int_Float_String == "Float")
		{
			((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(PlayerPrefs.GetFloat(this.StringName), String.Empty);
		}
		if (this.Int_Float_String == "String")
		{
			((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(PlayerPrefs.GetString(this.StringName), String.Empty);
		}
	}
}
