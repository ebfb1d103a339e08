/// <summary>
/// Loading screen that waits one second, then loads the scene named in the saved "levelToLoad" key
/// asynchronously. A request for Level_04 loads Level_02 instead.
/// </summary>
[System.Serializable]
public class loading : UnityEngine.MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		// WaitForSeconds runs on scaled time, so a timeScale of 0 left over from a paused scene
		// would stop the wait from ever finishing.
		UnityEngine.Time.timeScale = 1;
		string levelToLoad = UnityEngine.PlayerPrefs.GetString("levelToLoad");
		if (levelToLoad == "Level_04")
		{
			levelToLoad = "Level_02";
		}
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.AsyncOperation async = UnityEngine.Application.LoadLevelAsync(levelToLoad);
		yield return async;
	}
}
