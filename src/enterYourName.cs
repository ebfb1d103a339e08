/*
 * Shows a full-width name field and, on load, either writes first-run preferences, restores the
 * saved name, or sends the player on to the main or registration menu. The field starts with
 * localized string 59, which is cleared once when the player first focuses it. The static UserName
 * and Edited keep the entry after this component is gone.
 */
using UnityEngine;

public class enterYourName : MonoBehaviour
{
	public GUISkin MenuSkin;

	public bool ChangePlayer;
	private string Empty = string.Empty;

	public static string UserName = string.Empty;
	public static bool Edited;

	private bool JustStarted = true;

	public void Awake()
	{

		// GetInt returns 0 for a missing key, so this branch also runs when NotFirstRUN has never
		// been stored.
		if (PlayerPrefs.GetInt("NotFirstRUN") == 0)
		{
			PlayerPrefs.SetInt("VolMusic", 1);
			PlayerPrefs.SetInt("VolSound", 1);
			PlayerPrefs.SetInt("Coins", 0);

		}
		else if (ChangePlayer)
			UserName = PlayerPrefs.GetString("UserName");
		else if (PlayerPrefs.GetInt("PlayerID", 0) != 0)
			Application.LoadLevel("Menu_Main");
		else
			Application.LoadLevel("Menu_Register");
			
	}

	private Rect windowRect;

	public void Start() 
	{
		windowRect = new Rect(0, Screen.height / 5 * 2f, Screen.width, Screen.height / 5);
	}

	public void OnGUI()
	{

	  GUI.skin = MenuSkin;
	  GUIStyle label = MenuSkin.GetStyle("EmptyStyle");
	  
	  if (Time.time > 0.1f)
	  {
	  	// The window is not drawn until 0.1 seconds of game time have passed.
	  	windowRect = GUI.Window(0, windowRect, PlayerName, string.Empty, label);
	  }
	  
	  if (UIStrings.language == "en")
	  {
	  	 // The text is cleared only while it still equals the localized string and is unedited, so
	  	 // focusing the field again keeps whatever was typed.
	  	 if (GUI.GetNameOfFocusedControl() == "username" && UserName == UIStrings.LocStringContainerEn[59] && !Edited) 
			 UserName = string.Empty;
			 
		  if (UserName != UIStrings.LocStringContainerEn[59])
		  	Edited = true;
	  }
	  
	   if (UIStrings.language == "ru")
	  {
	  	 if (GUI.GetNameOfFocusedControl() == "username" && UserName == UIStrings.LocStringContainerRu[59] && !Edited  ) 
			 UserName = string.Empty;
		 if (UserName != UIStrings.LocStringContainerRu[59]) 
		  	Edited = true;
	  }
	}

	public void PlayerName(int windowID) 
	{
		GUI.skin.textField.fontSize = 0;
		
		GUI.SetNextControlName("Empty");
		// An invisible zero-size field takes focus on the first draw, so the name field starts
		// unfocused and keeps its text until the player clicks it.
		Empty = GUI.TextField(new Rect(-10, 0, 0, 0), "Empty", 0);
		
		GUI.SetNextControlName("username");
			// Input is capped at 15 characters.
			UserName = GUI.TextField(new Rect(0, 0, Screen.width, Screen.height / 5), UserName, 15);
		
		if (JustStarted)
		{
			GUI.FocusControl("Empty");
			JustStarted = false;
		}

	}
}
