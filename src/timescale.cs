/*
 * Resets the game's time scale to normal speed when this object starts.
 */
using UnityEngine;

public class timescale : MonoBehaviour
{

	public void Start()
	{
		Time.timeScale = 1f;
	}
	public void Update()
	{
	}
}
