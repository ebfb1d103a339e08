/*
 * Marks the tutorial as done in player preferences when the player enters this trigger.
 */
using UnityEngine;

public class SetCompleteTutorial : MonoBehaviour
{
	public void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Tutorial", 1);
		}
	}
}
