/// <summary>
/// A click sets the saved coin balance to 100000, replacing the old balance rather than adding to
/// it.
/// </summary>
[System.Serializable]
public class fake_add_coins : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		UnityEngine.PlayerPrefs.SetInt("Coins", 100000);
		UnityEngine.MonoBehaviour.print("coins Added");
	}
}
