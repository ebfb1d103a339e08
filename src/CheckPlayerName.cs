using System;
using UnityEngine;

public partial class CheckPlayerName : MonoBehaviour
{

	private String typedName;
	private String character;
	private String finalString;
	private int i;

	public void Start()
	{
		this.typedName = enterYourName.UserName;
	}

	public void Update()
	{
		// Each frame in which finalString differs from the user name, finalString is cleared and
		// the check runs again.
		if (this.finalString != enterYourName.UserName)
		{
			this.typedName = enterYourName.UserName;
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
		for (this.i = 0; this.i < this.typedName.Length; this.i++)
		{
			this.character = this.typedName.Substring(this.i, 1);
			if (Char.IsLetterOrDigit(this.typedName[this.i]) || this.character == " ")
			{
				this.finalString += this.character;
			}
		}
		enterYourName.UserName = this.finalString;
	}
}
