/*
 * Pause button that requests a pause through levelAttributes.DoPause on click or on a two-finger
 * touch.
 */
using UnityEngine;
using System.Collections;

public class Button_Pause : MonoBehaviour
{
	private float defaultScale;
	private bool paused = false;

	IEnumerator Start()
	{
	

		// Polls touches every 0.3 seconds; once the app is paused the loop ends and polling does
		// not resume.
		while (!paused)
		{
			if (Input.touchCount == 2) OnMouseDown();
			yield return new WaitForSeconds(0.3f);
		}
	}
	void OnMouseDown()
	{
		if (levelAttributes.Paused == false) levelAttributes.DoPause = true;
			
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
	}
}
