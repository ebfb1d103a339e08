/*
 * Renames its object ScoreScreen and plays its animation once after the level finishes.
 */
using UnityEngine;

public class scoreScreen : MonoBehaviour
{
	private bool finished;
	 
	public void Start() {
		gameObject.name = "ScoreScreen";
	}
	 
	public void Update() {
	    
	    if (levelAttributes.levelFinished && !finished)
	    {
	        animation.Play();
	        finished = true;
	    }
	}
}
