/// <summary>
/// Saves "Level_01" as the scene the loading screen opens next.
/// </summary>
[System.Serializable]
public class main : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.PlayerPrefs.SetString("levelToLoad", "Level_01");
	}
}
