/// <summary>
/// Shows its renderer only while ListOfUpgrades.SelectedUpgrade equals IconNumber. An IconNumber of
/// 0 is shown when a locked upgrade is selected.
/// </summary>
[System.Serializable]
public class Upgrade_Icon : UnityEngine.MonoBehaviour
{
	public int IconNumber = 0;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (ListOfUpgrades.SelectedUpgrade == IconNumber)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
