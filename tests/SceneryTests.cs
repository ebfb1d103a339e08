/*
 * Walks the deer through a tutorial level by setting its position between frames. Checks how a
 * tooltip, a waving plant, toggle_object children and the tutorial end trigger react. The tooltip,
 * plant and end trigger are 4-unit objects with colliders at x 10, 20 and 30.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
	[Fact]
	public void TooltipPlantToggleAndTutorialEndReactToTheDeer()
	{
		Host.Reset("Level_Tutorial");
		levelAttributes.VolSound = 0.5f;
		GameObject deer = Scene.Deer();
		var image = new Texture();
		GameObject mesh = Scene.Make("TipMesh", 0, -50);
		mesh.Add<Renderer>();
		GameObject tip = Scene.Make("Tip", 10, 0, 4);
		tip.Add<Collider>();
		tip.Clip("start", 0.5f);
		tip.Clip("end", 0.5f);
		tip.Add<AudioSource>();
		tip.Add<ToolTips>(t => { t.TooltipImg = image; t.TooltipMesh = mesh; t.destroyable = true; });
		GameObject plant = Scene.Make("Plant", 20, 0, 4);
		plant.Add<Collider>();
		plant.Clip("idle", 1f);
		plant.Add<wavingPlant>();
		GameObject ground = Scene.Make("Ground"), raised = Scene.Make("Raised", 0, 5);
		// shown sits under Ground at height 0 and hidden under Raised at height 5; after a second
		// only the first is active.
		GameObject shown = Scene.Make("Shown", 0, 0, 1, ground), hidden = Scene.Make("Hidden", 0, 5, 1, raised);
		shown.Add<toggle_object>();
		hidden.Add<toggle_object>();
		GameObject end = Scene.Make("End", 30, 0, 4);
		end.Add<Collider>();
		end.Add<SetCompleteTutorial>();
		Host.Run(1f);
		Assert.False(mesh.renderer.enabled);
		Assert.True(shown.activeSelf);
		Assert.False(hidden.activeSelf);
		// The plant's idle clip runs at speed 1.75 before the deer reaches it and at 1.995 after.
		Assert.Equal(1.75f, plant.animation["idle"].speed, 3);

		deer.transform.position = new Vector3(10, 0, 0);
		Host.Frame();
		Assert.True(mesh.renderer.enabled);
		Assert.Same(image, mesh.renderer.material.mainTexture);
		Assert.True(tip.animation.IsPlaying("start"));
		// Entering the tip enables its mesh with the given image, plays start and sets the audio
		// volume to the level's VolSound of 0.5.
		Assert.Equal(0.5f, tip.audio.volume);

		deer.transform.position = new Vector3(20, 0, 0);
		Host.Frame();
		Assert.True(tip.animation.IsPlaying("end"));
		Assert.Equal(1.995f, plant.animation["idle"].speed, 3);
		// Once the 0.5-second end clip has run, the mesh is hidden and the destroyable tip is
		// gone, while Tutorial stays 0 until the deer reaches End.
		Host.Run(0.5f);
		Assert.False(mesh.renderer.enabled);
		Assert.True(tip == null);
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
		deer.transform.position = new Vector3(30, 0, 0);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
	}
}
