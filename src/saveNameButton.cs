/*
 * Save button for the name entry screen: each frame it checks enterYourName.UserName and shows
 * either a prompt or a save label from UIStrings in English or Russian. A click with a usable name
 * wipes all PlayerPrefs, stores the name and a first-run flag, writes starting values for score,
 * volumes and six upgrades, and loads the Menu_Register scene.
 */
using UnityEngine;

public class saveNameButton : MonoBehaviour
{
	public Color Color1 = Color.black;
	public Color Color2 = Color.white;

	private float defaultScale;
	private bool CanSave = true;
	public GameObject TitleText;
	void Start()
	{
		defaultScale = transform.localScale.x;
		// Color2 is replaced by the material's starting color, so mouse exit restores the original
		// look whatever was set in the inspector.
		Color2 = renderer.material.color;
	}
	
	void Update()
	{
		// An empty name, or one made of only one or two spaces, blocks saving and clears the
		// button's own label.
		if (enterYourName.UserName == string.Empty || enterYourName.UserName == " " || enterYourName.UserName == "  ")
		{
			// A missing Lang counts as English here, while the Russian check below needs Lang to
			// be ru explicitly.
			if (PlayerPrefs.GetString("Lang", "en") == "en")
			{
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)TitleText.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerEn[58];
			}
			if (PlayerPrefs.GetString("Lang") == "ru")
			{
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = string.Empty;
				((TextMesh)TitleText.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerRu[58];
			}
			
			CanSave = false;
		}
		else
		{
			CanSave = true;
			if (PlayerPrefs.GetString("Lang", "en") == "en" && gameObject.GetComponent(typeof(TextMesh)) != null)
			{
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerEn[60];
				((TextMesh)TitleText.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerEn[59];
			}
			if (PlayerPrefs.GetString("Lang") == "ru" && gameObject.GetComponent(typeof(TextMesh)) != null)
			{
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerRu[60];
				((TextMesh)TitleText.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerRu[59];
			}
		}
	}

	void OnMouseOver()
	{
		renderer.material.color = Color1;
		Vector3 scale = transform.localScale;
		scale.x = defaultScale * 1.1f;
		scale.y = defaultScale * 1.1f;
		transform.localScale = scale;

		if (GetComponent(typeof(Animation)) != null)
			animation.Play("over");
	}

	void OnMouseExit()
	{
		renderer.material.color = Color2;
		Vector3 scale = transform.localScale;
		scale.x = defaultScale;
		scale.y = defaultScale;
		transform.localScale = scale;

		if (GetComponent(typeof(Animation)) != null)
			animation.Play("out");
	}

	void OnMouseDown()
	{
		if (CanSave && enterYourName.UserName != string.Empty)
		{
			Vector3 scale = transform.localScale;
			scale.x = defaultScale * 1.3f;
			scale.y = defaultScale * 1.3f;
			transform.localScale = scale;
			
			// Erases every stored key, including coins and item flags, so the values written below
			// make up the new profile.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("NotFirstRUN", 1);
			PlayerPrefs.SetString("UserName", enterYourName.UserName);

			PlayerPrefs.SetInt("HighScore", 0);
			Application.LoadLevel("Menu_Register");

			// These writes come after the scene load call and still run within this method.
			PlayerPrefs.SetInt("VolMusic", 1);
			PlayerPrefs.SetInt("VolSound", 1);
			
			PlayerPrefs.SetInt("Upgrade1", 0);
			PlayerPrefs.SetInt("Upgrade2", 0);
			PlayerPrefs.SetInt("Upgrade3", 0);
			PlayerPrefs.SetInt("Upgrade4", 0);
			PlayerPrefs.SetInt("Upgrade5", 0);
			PlayerPrefs.SetInt("Upgrade6", 0);
		}
	}
}
