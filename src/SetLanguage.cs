/*
 * Stores the PlayerPrefs key "Lang" as "ru" when the system language is Russian and as "en"
 * otherwise, each time Awake runs.
 */
using UnityEngine;
[AddComponentMenu("Scripts/Localization/SetLanguage")]
public class SetLanguage : MonoBehaviour
{
	public string lang;
	public SetLanguage()
	{
	}

	public virtual void Awake ()
	{
		if (Application.systemLanguage.ToString() == "Russian")
		{
			PlayerPrefs.SetString("Lang","ru");
			print("ru");
		}
		else
		{
			PlayerPrefs.SetString("Lang","en");
		}
	}

}
