/*
 * Resume button on the pause screen: when created it saves the current time scale and freezes
 * time, and while present it keeps the music and sound volumes at a quarter of their stored
 * values. Clicking it or pressing Escape grows the button, restores the saved time scale, clears
 * levelAttributes.Paused, sets the volumes back to the stored values and destroys the screen.
 */
using UnityEngine;
using System.Collections;

public class levelPaused : MonoBehaviour
{
	public GameObject ScreenObject; 
	/// <summary>
	/// Time scale from before the freeze, put back on resume.
	/// </summary>
	private float timeScale;
	public Color Color1 = Color.black;
	public Color Color2 = Color.white;
	public bool closeButton = false;
	private float defaultScale;

	void Start()
	{
		timeScale = Time.timeScale;
		Time.timeScale = 0;
		defaultScale = transform.localScale.x;
	}
	
	void OnMouseOver()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.1f;
		scale.y = defaultScale * 1.1f;
		transform.localScale = scale;
		renderer.material.mainTextureOffset = new Vector2(0.125f, 0);
		if (GetComponent(typeof(Animation)) != null)
			animation.Play("over");
	}

	void OnMouseExit()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale;
		scale.y = defaultScale;
		transform.localScale = scale;
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		if (GetComponent(typeof(Animation)) != null)
			animation.Play("out");
	}

	void Update()
	{
		// With a stored volume of 4 this gives 1.0; with 1 it gives 0.25.
		levelAttributes.VolMusic = PlayerPrefs.GetInt("VolMusic") / 4f;
		levelAttributes.VolSound = PlayerPrefs.GetInt("VolSound") / 4f;

		if (Input.GetKeyDown(KeyCode.Escape))
			StartCoroutine(OnMouseDown());
	}

	IEnumerator OnMouseDown()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.3f;
		scale.y = defaultScale * 1.3f;
		transform.localScale = scale;
		yield return new WaitForSeconds(Time.deltaTime);
		Time.timeScale = timeScale;
		levelAttributes.Paused = false;
		levelAttributes.VolMusic = PlayerPrefs.GetInt("VolMusic");
		levelAttributes.VolSound = PlayerPrefs.GetInt("VolSound");
		Destroy(ScreenObject);
	}
}
