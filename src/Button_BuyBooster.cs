/*
 * Booster purchase button for the tab in booster_tab.ActiveTab: it enables itself each frame when
 * the stored coins reach shop.BoosterPrice for that tab, grows by 10% on hover, and on click adds
 * one to the count stored under b plus the tab index, deducts the price and spawns a sound object.
 */
using UnityEngine;

public class Button_BuyBooster : MonoBehaviour
{
	
	/// <summary>
	/// Width at start; hover scales x and y from this value, so repeated hovers do not compound.
	/// </summary>
	private float defaultScale;
	private bool Enabled = false;
	private bool MaxLevel = false;
	public GameObject SoundFx;
	
	void Start() { defaultScale = transform.localScale.x; }
	
	void Update()
	{
		if (PlayerPrefs.GetInt("Coins") >= shop.BoosterPrice[booster_tab.ActiveTab]) Enabled = true;
		else Enabled = false;

		if (!Enabled) renderer.material.mainTextureOffset = new Vector2(0.75f, 1);
		else
		{
			renderer.material.mainTextureOffset = new Vector2(0, 1);
			if (MaxLevel) renderer.material.mainTextureOffset = new Vector2(0.375f, 1);
		}
	}

	void OnMouseOver()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.1f;
		scale.y = defaultScale * 1.1f;
		transform.localScale = scale;
		if (Enabled) renderer.material.mainTextureOffset = new Vector2(0.125f, 1);
	}
	
	void OnMouseExit()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale;
		scale.y = defaultScale;
		transform.localScale = scale;
		if (Enabled && !MaxLevel) renderer.material.mainTextureOffset = new Vector2(0, 1);
		 
			if (GetComponent(typeof(Animation)) != null)
				animation.Play("out");
	}
	
	void OnMouseDown()
	{
		if (Enabled)
		{
			// For tab 2 the count is kept under the key b2.
			PlayerPrefs.SetInt("b" + booster_tab.ActiveTab, PlayerPrefs.GetInt("b" + booster_tab.ActiveTab) + 1);
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - shop.BoosterPrice[booster_tab.ActiveTab]);
			Instantiate(SoundFx, transform.position, Quaternion.Euler(0, 0, 0));
		}
	}
}
