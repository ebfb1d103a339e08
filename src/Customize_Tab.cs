/// <summary>
/// Tabs of the customize screen, coordinated through the static ActiveTab. Each tab checks
/// ActiveTab in Update. The active tab shows its item Set, writes its TabID to
/// ListOfItems.SelectedType and sets its icon frame. An inactive tab hides its set and resets its
/// look once, guarded by Check. Clicking a different tab restores SelectedItem from that category's
/// saved two-digit code in ListOfItems.currentState before switching.
/// </summary>
[System.Serializable]
public class Customize_Tab : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Static, so every tab instance shares it and it keeps its value across scene loads; 1 selects
	/// the first tab until a click changes it.
	/// </summary>
	[System.NonSerialized]
	public static int ActiveTab = 1;
	
	public int TabID = 1;
	private bool Active;
	private bool Check;
	
	public UnityEngine.GameObject Icon;
	public UnityEngine.GameObject Set;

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
			Check = false;
			Set.gameObject.SetActive(true);
			ListOfItems.SelectedType = TabID;
			Icon.renderer.material.mainTextureOffset = new UnityEngine.Vector2(0, 0);
		}
		else
		{
			Active = false;
			// Check makes the hide-and-reset run only on the first frame the tab is inactive, so
			// hover offsets set by OnMouseOver are not overwritten every frame.
			if (!Check)
			{
				Check = true;
				CheckState();
				Set.gameObject.SetActive(false);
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
		if (ActiveTab != TabID)
		{
			if (TabID == 1)
			{
				// currentState holds two digits per category. With "030201", tab 1 reads "03" and
				// SelectedItem becomes 3, tab 2 reads "02", and tab 3 reads "01".
				ListOfItems.SelectedItem = int.Parse((string.Empty + ListOfItems.currentState[0]) + ListOfItems.currentState[1]);
			}
			if (TabID == 2)
			{
				ListOfItems.SelectedItem = int.Parse((string.Empty + ListOfItems.currentState[2]) + ListOfItems.currentState[3]);
			}
			if (TabID == 3)
			{
				ListOfItems.SelectedItem = int.Parse((string.Empty + ListOfItems.currentState[4]) + ListOfItems.currentState[5]);
			}
			// SelectedItem is set before ActiveTab, so on the next Update every tab sees the new
			// active tab with its restored item already in place.
			ActiveTab = TabID;
		}
		renderer.material.mainTextureOffset = new UnityEngine.Vector2(0.5f, 0);
		UnityEngine.MonoBehaviour.print(ListOfItems.currentState);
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
