/*
 * At startup, picks which half of the material's texture to show for booster ID 1, 2 or 3: no
 * offset when the shop reports that booster as active, otherwise shifted down by half the texture.
 */
using UnityEngine;

public class Display_ActivatedBoosters : MonoBehaviour
{
	public int ID;

	public Display_ActivatedBoosters()
	{
		this.ID = 1;
	}

	/// <summary>
	/// An ID outside 1 to 3 matches no branch and leaves the texture offset unchanged.
	/// </summary>
	public void Start()
	{
		if (this.ID == 1 && shop.Booster1)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		}
		else if (this.ID == 1)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		}
		if (this.ID == 2 && shop.Booster2)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		}
		else if (this.ID == 2)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		}
		if (this.ID == 3 && shop.Booster3)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, 0f);
		}
		else if (this.ID == 3)
		{
			base.renderer.material.mainTextureOffset = new Vector2(0f, -0.5f);
		}
	}
}
