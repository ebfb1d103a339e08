/// <summary>
/// Hides its renderer at start. After 0.3 seconds it shows the renderer if ListOfUpgrades reported
/// an affordable upgrade, and otherwise destroys its own object.
/// </summary>
[System.Serializable]
public class RemoveUpgradeMarker : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		renderer.enabled = false;
		StartCoroutine_Auto(Check());
	}

	public virtual System.Collections.IEnumerator Check()
	{
		yield return new UnityEngine.WaitForSeconds(0.3f);
		if (ListOfUpgrades.AvailableUpgrades)
		{
			renderer.enabled = true;
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject, 0);
		}
	}
}
