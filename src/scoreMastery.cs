using UnityEngine;

public class scoreMastery : MonoBehaviour
{
	public int DisplayMastery;
	public GameObject ReachedAnimation;

	private bool CheckScore = true;

	public void Update()
	{

	}
}
