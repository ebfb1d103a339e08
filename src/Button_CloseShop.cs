/*
 * Close button for the shop screen: hover enlarges it by 10% and shifts its texture, and a click
 * enlarges it by 30%, resets shop's static animTime and direction, spawns a sound object and
 * destroys ShopScreen at once.
 */
using UnityEngine;

public class Button_CloseShop : MonoBehaviour {
	
	public GameObject ShopScreen;
	/// <summary>
	/// Stored x scale at start, used as the base for every resize.
	/// </summary>
	private float defaultScale;
	public GameObject SoundFx;

	void Start() { defaultScale = transform.localScale.x; }
	
	void OnMouseOver()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.1f;
		scale.y = defaultScale * 1.1f;
		transform.localScale = scale;
		renderer.material.mainTextureOffset = new Vector2(0.125f, 0);
	}

	void OnMouseExit()
	{
			Vector3 scale = transform.localScale;
			scale.x = defaultScale;
			scale.y = defaultScale;
			transform.localScale = scale;
			renderer.material.mainTextureOffset = new Vector2(0, 0);
	}

	void OnMouseDown()
	{
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.3f;
		scale.y = defaultScale * 1.3f;
		transform.localScale = scale;
		shop.animTime = 0;
		shop.direction = 1;
		Instantiate(SoundFx, transform.position, Quaternion.Euler(0, 0, 0));
		Destroy(ShopScreen, 0);
	}
}
