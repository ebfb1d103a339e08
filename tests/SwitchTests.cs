/*
 * Checks two switch components: @switch opens its doors when e is pressed with the deer inside it,
 * and switch_timed opens them on contact and closes them after the deer leaves. Door() makes a
 * door with a one-second open clip, and a closing door shows as that clip's speed turning to -1.
 */
using UnityEngine;
using Xunit;

public class SwitchTests
{
	static GameObject Door(string name)
	{
		GameObject door = Scene.Make(name, 0, -100);
		door.Clip("open", 1f);
		return door;
	}

	[Fact]
	public void KeyEInASwitchOpensItsDoorsOneAfterAnother()
	{
		Host.Reset("Level_01");
		GameObject deer = Scene.Deer(10), lever = Scene.Make("Lever", 0, -50), first = Door("Door1"), second = Door("Door2"), third = Door("Door3");
		lever.Clip("switch_animation", 0.5f);
		GameObject button = Scene.Make("Switch", 0, 0, 2);
		button.Add<Collider>();
		button.Add<@switch>(s => { s.targetObject = first; s.targetObject2 = second; s.targetObject5 = third; s.switchObject = lever; });
		// With the deer at x 10, outside the 2-unit switch at 0, pressing e opens nothing.
		Host.Press("e");
		Host.Frame();
		Assert.False(first.animation.IsPlaying("open"));

		deer.transform.position = new Vector3(0, 0, 0);
		Host.Frame();
		Host.Press("e");
		Host.Frame();
		Assert.True(lever.animation.IsPlaying("switch_animation"));
		// The lever plays at once and the three doors start 0.2 seconds apart, with targetObject5
		// last.
		Assert.True(first.animation.IsPlaying("open"));
		Assert.False(second.animation.IsPlaying("open"));
		Host.Run(0.2f);
		Assert.True(second.animation.IsPlaying("open"));
		Assert.False(third.animation.IsPlaying("open"));
		Host.Run(0.2f);
		Assert.True(third.animation.IsPlaying("open"));
	}

	[Fact]
	public void TimedSwitchClosesItsDoorsInOrderAfterTheDeerLeavesAndRearms()
	{
		Host.Reset("Level_01");
		GameObject deer = Scene.Deer(0), lever = Scene.Make("Lever", 0, -50), first = Door("Door1"), second = Door("Door2");
		lever.Clip("switch_timed_animation", 0.5f);
		GameObject plate = Scene.Make("Plate", 0, 0, 2);
		plate.Add<Collider>();
		plate.Add<AudioSource>();
		plate.Add<switch_timed>(s => { s.targetObject = first; s.targetObject2 = second; s.switchObject = lever; });
		// Standing on the plate opens the first door within 0.1 seconds and the second door 0.2
		// seconds later.
		Host.Run(0.1f);
		Assert.True(first.animation.IsPlaying("open"));
		Assert.False(second.animation.IsPlaying("open"));
		Host.Run(0.2f);
		Assert.True(second.animation.IsPlaying("open"));

		deer.transform.position = new Vector3(10, 0, 0);
		// After the deer leaves, the first door is still open at 5.8 seconds and is closing by
		// 6.0; the second door follows 0.2 seconds later.
		Host.Run(5.8f);
		Assert.Equal(1f, first.animation["open"].speed);
		Host.Run(0.2f);
		Assert.Equal(-1f, first.animation["open"].speed);
		Assert.Equal(1f, second.animation["open"].speed);
		Host.Run(0.2f);
		Assert.Equal(-1f, second.animation["open"].speed);

		// A second after both doors close, returning to the plate opens the first door again.
		Host.Run(1f);
		deer.transform.position = new Vector3(0, 0, 0);
		Host.Run(0.1f);
		Assert.Equal(1f, first.animation["open"].speed);
	}
}
