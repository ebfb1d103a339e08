/// <summary>
/// Shows the selected upgrade's level as a progress bar by scrubbing the "upgrade_progress" clip.
/// The clip's speed is held at 0, and each frame its time is set to CurrentTime. SmoothDamp eases
/// CurrentTime toward 0, half the clip length or the full length for levels 1, 2 and 3. At level 0
/// the bar and both fills are hidden.
/// </summary>
[System.Serializable]
public class Upgrade_Bar : UnityEngine.MonoBehaviour
{
	private float AnimTime;
	private float CurrentTime;
	private float yVelocity;
	
	public UnityEngine.GameObject Bar;
	public UnityEngine.GameObject Fill1;
	public UnityEngine.GameObject Fill2;

	public virtual void Start()
	{
		AnimTime = this.animation["upgrade_progress"].length;
	}

	public virtual void Update()
	{
		this.animation.Play();
		this.animation["upgrade_progress"].speed = 0;
		this.animation["upgrade_progress"].time = CurrentTime;
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + ListOfUpgrades.SelectedUpgrade)) == 0)
		{
			AnimTime = 0;
			Bar.renderer.enabled = false;
			Fill1.renderer.enabled = false;
			Fill2.renderer.enabled = false;
		}
		else
		{
			Bar.renderer.enabled = true;
			Fill1.renderer.enabled = true;
			Fill2.renderer.enabled = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + ListOfUpgrades.SelectedUpgrade)) == 1)
		{
			AnimTime = 0;
		}
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + ListOfUpgrades.SelectedUpgrade)) == 2)
		{
			AnimTime = (this.animation["upgrade_progress"].length / 2);
		}
		if (UnityEngine.PlayerPrefs.GetInt(("Upgrade" + ListOfUpgrades.SelectedUpgrade)) == 3)
		{
			AnimTime = this.animation["upgrade_progress"].length;
		}
		// The smooth time scales with deltaTime, so at 60 fps it is 20/60, about 0.33 s.
		CurrentTime = UnityEngine.Mathf.SmoothDamp(CurrentTime, AnimTime, ref yVelocity, (20 * UnityEngine.Time.deltaTime));
	}
}
