/*
 * Checks the scene's running animations by stepping the player loop frame by frame and sampling
 * values: eye frames, fighter heights, texture offsets, rotation and button scale. Watch drives
 * the time in these tests, so each sample lines up with exactly one frame. StartWith seeds saved
 * values before the taps that lead into a fight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
	// What the function reads at each frame over that many seconds.
	static List<float> Watch(float seconds, Func<float> read)
	{
		List<float> seen = new List<float>();
		// The loop runs while frame < seconds / frameTime, so a non-integer quotient rounds up; at
		// a frame time of 0.02, two seconds give 100 samples.
		for (int frame = 0; frame < seconds / PlayerLoop.frameTime; frame++) {
			// Stepping before reading means the first sample already shows one advanced frame, not
			// the state at the call.
			PlayerLoop.Frame();
			seen.Add(read());
		}
		return seen;
	}

	[Fact]
	public void ThePlayerBlinksEveryFiveSeconds()
	{
		Wait(1);
		List<float> eyes = Watch(10, () => FrameOf("Player.eyes"));
		// Counts rising edges: a sample of 1 that is first or follows a 0. Two edges in ten
		// seconds matches one blink every five seconds.
		Assert.Equal(2, eyes.Where((frame, i) => frame == 1 && (i == 0 || eyes[i - 1] == 0)).Count());
		// Over both blinks, the frames showing frame 1 must total between 8 and 12.
		Assert.InRange(eyes.Count(frame => frame == 1), 8, 12);
	}

	[Fact]
	public void TheFightersBobOnlyWhileTheyFight()
	{
		StartWith(("FirstTime", 0), ("FirstFight", 0));
		// Before the fight starts, the hero stays at height 0 for two seconds.
		Assert.Equal(0, Watch(2, () => Position("Hero").y).Max());
		Tap("button.play");
		Tap("button.fight");
		// The two Watch calls run one after the other, so the enemy is sampled over the two
		// seconds after the hero's window.
		List<float> hero = Watch(2, () => Position("Hero").y), enemy = Watch(2, () => Position("Enemy").y);
		Assert.Equal(5, hero.Max(), 1);
		Assert.Equal(5, enemy.Max(), 1);
		Assert.Equal(0, hero.Min(), 1);
	}

	[Fact]
	public void CloudsAndRainScrollTheirTexture()
	{
		Wait(10);
		foreach (string tag in new[] { "clouds1", "clouds2", "rain1", "rain2" }) {
			Vector2 offset = Object(tag).renderer.material.mainTextureOffset;
			Assert.Equal(-0.0005f, offset.x, 5);
			Assert.Equal(0.0005f, offset.y, 5);
		}
	}

	[Fact]
	public void TheDecorationTurnsAndCyclesItsFrames()
	{
		float before = Object("decoration").transform.rotation.eulerAngles.z;
		List<float> offsets = Watch(3, () => Object("decoration").renderer.material.mainTextureOffset.x);
		// Three seconds of turning add 60 degrees, which is 20 degrees a second.
		Assert.Equal(before + 60, Object("decoration").transform.rotation.eulerAngles.z, 1);
		// The x offset steps through four quarters of the texture strip, and all four appear
		// within three seconds.
		Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, offsets.Distinct().OrderBy(x => x));
	}

	[Fact]
	public void ButtonsGrowWhilePressedAndShrinkWhenReleased()
	{
		StartWith(("FirstTime", 0), ("FirstFight", 0));
		Tap("button.play");
		Assert.Equal(new Vector3(1, 1, 1), Object("button.play").transform.localScale);
		Tap("button.fight");
		List<float> first = Watch(1, () => Object("punchTile1").transform.localScale.x);
		// During the first second, the first punch tile shows only scales 1 and 6, and both occur.
		Assert.Equal(new[] { 1f, 6f }, first.Distinct().OrderBy(x => x));
		// When the watch ends, exactly one of the seven punch tiles is at scale 6.
		Assert.Equal(1, Enumerable.Range(1, 7).Count(i => Object("punchTile" + i).transform.localScale.x == 6));
	}
}
