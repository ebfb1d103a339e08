using UnityEngine;

public class scoreMastery : MonoBehaviour
{
	public int DisplayMastery;
	public GameObject ReachedAnimation;

	private bool CheckScore = true;

	public void Update()
	{
		// Once: when the run's score reaches DisplayMastery, the animation spawns here.
		if (CheckScore && levelAttributes.score + levelAttributes.TransferScore >= DisplayMastery)
		{
			Instantiate(ReachedAnimation, transform.position, Quaternion.Euler(0, 0, 0));
			CheckScore = false;
		}
	}
}
