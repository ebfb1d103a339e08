/// <summary>
/// Represents one selectable slot on the customize screen. Start compares ID with the saved
/// unlocked count for the slot's Type (1 skin, 2 bag, 3 accessory; each count defaults to 3). It
/// then removes either the lock or the thumbnail and gives the thumbnail its texture from the
/// ListOfItems component on the object named "ListOfItems". A click writes ID, or 0 when the slot
/// is locked, to ListOfItems.SelectedItem.
/// </summary>
[System.Serializable]
public class Customize_Item : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Lock;
	public UnityEngine.GameObject Tumbnail;
	public int ID = 1;
	public int Type = 1;
	
	private int UnlockedSkins = 1;
	private int UnlockedBags = 1;
	private int UnlockedAccessories = 1;
	
	private bool disabled = true;
	private UnityEngine.GameObject itemStorage;

	public virtual void Start()
	{
		itemStorage = UnityEngine.GameObject.Find("ListOfItems");
		UnlockedSkins = UnityEngine.PlayerPrefs.GetInt("UnlockedSkins", 3);
		UnlockedBags = UnityEngine.PlayerPrefs.GetInt("UnlockedBags", 3);
		UnlockedAccessories = UnityEngine.PlayerPrefs.GetInt("UnlockedAccessories", 3);

		if (((Type == 1) && (UnlockedSkins >= ID)) || (((Type == 2) && (UnlockedBags >= ID)) || ((Type == 3) && (UnlockedAccessories >= ID))))
		{
			disabled = false;
			UnityEngine.Object.Destroy(Lock, 0);
		}
		else
		{
			UnityEngine.Object.Destroy(Tumbnail, 0);
		}
		if (Type == 1)
		{
			// For a locked slot, Tumbnail was just passed to Destroy, but Unity delays destruction
			// until the end of the frame, so this assignment still reaches it. Type 3 slots get no
			// texture here.
			Tumbnail.renderer.material.mainTexture = ((ListOfItems) itemStorage.GetComponent(typeof(ListOfItems))).SkinArray[ID];
		}
		if (Type == 2)
		{
			Tumbnail.renderer.material.mainTexture = ((ListOfItems) itemStorage.GetComponent(typeof(ListOfItems))).BagArray[ID];
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (!disabled)
		{
			ListOfItems.SelectedItem = ID;
		}
		else
		{
			ListOfItems.SelectedItem = 0;
		}
	}
}
