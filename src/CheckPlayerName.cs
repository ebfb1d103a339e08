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
}
