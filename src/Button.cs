/*
 * Menu button: hovering shifts its texture region and plays optional animations, and a click
 * either quits the application or loads the scene named in Link, directly or through a loading
 * scene.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
	public string Link = "Target_Scene";
	public bool SkipLoadingScreen = true;
    public bool CloseButton = false;

	void Start()
	{
		
	}
	
	void OnMouseOver()
	{
		renderer.material.mainTextureOffset = new Vector2(0.125f, 0);
		if (GetComponent(typeof(Animation)) != null)
			animation.Play("over");
	}

	void OnMouseExit()
	{
		renderer.material.mainTextureOffset = new Vector2(0, 0);
		if (GetComponent(typeof(Animation)) != null)
			animation.Play("out");
	}

	void OnMouseDown()
	{
	    

        if (CloseButton)
        {
            Application.Quit();
        }
        else
        {
		    if (SkipLoadingScreen)
		    {
			    Application.LoadLevel(Link);
		    }
		    else
		    {
			    // Stores the target under levelToLoad, then opens the scene named loading instead
			    // of the target itself.
			    PlayerPrefs.SetString("levelToLoad", Link);
			    Application.LoadLevel("loading");
		    }
        }
	}
}
