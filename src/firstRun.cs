/// <summary>
/// Erases every PlayerPrefs key when its object starts, including coins, upgrade levels, owned
/// items and language.
/// </summary>
[System.Serializable]
public class firstRun : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.PlayerPrefs.DeleteAll();
	}
}
