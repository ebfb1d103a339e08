/// <summary>
/// Tab buttons for a booster panel, coordinated through their own static ActiveTab, separate from
/// Customize_Tab's. A click makes this tab active, and each tab checks ActiveTab in Update. The
/// active tab sets its icon frame every frame, while an inactive tab resets its sprite and icon
/// once through the Check flag. Unlike the customize tabs, these show no item set and write no
/// selection.
/// </summary>
[System.Serializable]
public class booster_tab : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int ActiveTab = 1;
	
	public int TabID = 1;
	private bool Active;
	private bool Check;
	
	public UnityEngine.GameObject Icon;

	public virtual void Start()
	{
		if (TabID == ActiveTab)
		{
			Active = true;
		}
		else
		{
			Active = false;
		}
		if (Active)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
		}
		else
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
		}
	}

	public virtual void Update()
	{
		if (TabID == ActiveTab)
		{
			Active = true;
			// Clearing Check lets the tab restore its inactive look once when it later loses
			// focus.
			Check = false;
			Icon.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
		}
		else
		{
			Active = false;
			if (!Check)
			{
				Check = true;
				CheckState();
				Icon.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
			}
		}
	}

	public virtual void OnMouseOver()
	{
		if (!Active)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.125f, 0);
		}
		else
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
		}
	}

	public virtual void OnMouseExit()
	{
		if (!Active)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
		}
		else
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
		}
	}

	public virtual void OnMouseDown()
	{
		ActiveTab = TabID;
		// The other tabs pick up the change on their next Update.
		renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
	}

	public virtual void CheckState()
	{
		if (Active)
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
		}
		else
		{
			renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
		}
	}
}
