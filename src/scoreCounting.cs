/*
 * Writes a score to this object's TextMesh: coins, run score, or a total that counts up each frame
 * after the level finishes, until it reaches score plus coins plus transferred score. Start checks
 * the flags in order, so a later true flag overrides an earlier one.
 */
using UnityEngine;

public class scoreCounting : MonoBehaviour
{
	public bool TotalScore		= true;
	public bool CountCoins;
	public bool CountScore;

	private float finalScore;
	private float countSpeed	= 3f;

	public void Start() 
	{
		if (TotalScore) 
	        finalScore = 0;
		if (CountCoins) 
	        finalScore = levelAttributes.coins;
		if (CountScore) 
	        finalScore = levelAttributes.score + levelAttributes.TransferScore;
		
		GetComponent<TextMesh>().text = Mathf.Round(finalScore).ToString();
	}

	public void Update()
	{
		if (levelAttributes.levelFinished && TotalScore )
		{
			if (finalScore < (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore))
			{
				// The steps add up rather than pick one: a total of 1200 adds (2+3)*3 = 15 per
				// frame, and 5000 or more adds (2+3+6+9)*3 = 60.
				if (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore < 500) 
	                finalScore += 1 * countSpeed;
				if (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore >= 500) 
	                finalScore += 2 * countSpeed;
				if (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore >= 1000) 
	                finalScore += 3 * countSpeed;
				if (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore >= 2000) 
	                finalScore += 6 * countSpeed;
				if (levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore >= 5000) 
	                finalScore += 9 * countSpeed;
		    }
			else
			{
				// Any overshoot is set back to the exact total.
				finalScore = levelAttributes.score + levelAttributes.coins + levelAttributes.TransferScore;
			}
			
			GetComponent<TextMesh>().text = Mathf.Round(finalScore).ToString();
		}
	}
}
