/*
 * While the level runs, writes the running score (level score plus transferred score) or the coin
 * count to the text mesh each frame. Once the level is finished, it blanks the text and removes
 * the object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public class DisplayLevelScore : MonoBehaviour
{
	public bool displayScore;
	public bool displayCoins;

	public DisplayLevelScore()
	{
		this.displayScore = true;
	}

	public void Update()
	{
		if (!levelAttributes.levelFinished)
		{
			if (this.displayScore)
			{
				((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(String.Empty, levelAttributes.score + levelAttributes.TransferScore);
			}
			// When both flags are set, the coin count is written second and is what shows.
			if (this.displayCoins)
			{
				((TextMesh)base.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(String.Empty, levelAttributes.coins);
			}
		}
		else
		{
			((TextMesh)base.GetComponent(typeof(TextMesh))).text = " ";
			UnityEngine.Object.Destroy(base.gameObject, 0f);
		}
	}
}
