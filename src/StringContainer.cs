/*
 * On Start, sets this object's TextMesh text to entry id of the English or Russian table in
 * UIStrings, chosen by UIStrings.language.
 */
using UnityEngine;
[AddComponentMenu("Scripts/Localization/StringContainer")]
public class StringContainer : MonoBehaviour
{
	public int id;
	public StringContainer()
	{
	}

	public virtual void Start ()
	{
		// With no TextMesh, or a language other than "en" or "ru", the text is left as it was.
		if (UIStrings.language == "en" && this.gameObject.GetComponent(typeof(TextMesh)) != null)
		{
			((TextMesh)this.gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerEn[this.id];
		}
		if (UIStrings.language == "ru" && this.gameObject.GetComponent(typeof(TextMesh)) != null)
		{
			((TextMesh)this.gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerRu[this.id];
		}
	}

}
