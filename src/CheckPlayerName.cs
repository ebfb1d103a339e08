using System;
using UnityEngine;

public partial class CheckPlayerName : MonoBehaviour
{

	private String StrText1;
	private String StrText2;
	private String finalString;
	private int i;

	public void Start()
	{
		this.StrText1 = enterYourName.UserName;
	}

	public void Update()
	{
		// Each frame in which finalString differs from the user name, finalString is cleared and
		// the check runs again.
		if (this.finalString != enterYourName.UserName)
		{
			this.StrText1 = enterYourName.UserName;
			this.finalString = String.Empty;
			this.CheckString();
		}
	}

	/// <summary>
	/// Keeps the letters (of any alphabet), digits and spaces of the typed name, and hands the result
	/// back to enterYourName.UserName.
	/// </summary>
	private void CheckString()
	{
		for (this.i = 0; this.i < this.StrText1.Length; this.i++)
		{
			this.StrText2 = this.StrText1.Substring(this.i, 1);
			if (Char.IsLetterOrDigit(this.StrText1[this.i]) || this.StrText2 == " ")
			{
				this.finalString += this.StrText2;
			}
		}
		enterYourName.UserName = this.finalString;
	}
}
