/*
 * Checks the tween-driven effect scripts by running host frames and reading back transforms.
 * Effect builds a 1 by 1 sprite at local scale 0.5 with one effect script, and fills in the public
 * settings that some effects need before they move. The first test only asks that each effect
 * change its object. The others check exact points in the ping-pong, jelly, to-and-fro, cloud and
 * moon motions, timed in frames of Host.FrameTime.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectTests
{
	static readonly Type[] Effects = {
		typeof(ArrowEffect), typeof(BackArrowEffect), typeof(ButtonEffect), typeof(ButtonEffect1), typeof(ButtonEffect123),
		typeof(ButtonPinPong), typeof(CloudEffect), typeof(CloudMovement), typeof(DownArrowEffect), typeof(Effect),
		typeof(Effect45), typeof(FrontArrowEffect), typeof(IndicatorEffect), typeof(MoonRotation), typeof(MoveSample),
		typeof(PlayButtonTween), typeof(RotationAnim), typeof(RotationAnim1), typeof(ScaleBtnEffect), typeof(ScaleBtnEffect12),
		typeof(ToAndFro), typeof(fectnewjeelyef), typeof(jellyEffect), typeof(punchScale), typeof(scaleAim) };

	static GameObject Effect(Type type)
	{
		GameObject go = Play.Sprite(type.Name, 1, 1).gameObject;
		go.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Component effect = go.AddComponent(type);
		CloudEffect cloud = effect as CloudEffect;
		// The cloud runs from x 1 to x 5 in 2 seconds, and the cloud test expects x 3 at the
		// halfway point.
		if (cloud != null) { cloud.initialx = 1; cloud.initialy = 1; cloud.finalx = 5; cloud.finaly = 1; cloud.time = 2; }
		IndicatorEffect indicator = effect as IndicatorEffect;
		if (indicator != null) { indicator.xAxis = 1; indicator.time = 1; }
		ToAndFro walker = effect as ToAndFro;
		if (walker != null) { walker.xAxis = 1; walker.time = 1; }
		punchScale punch = effect as punchScale;
		if (punch != null) punch.time = 1;
		return go;
	}

	[Fact]
	public void EveryEffectMovesScalesOrTurnsItsObject()
	{
		Play.NewRun();
		foreach (Type type in Effects)
			Effect(type);
		float[] change = new float[Effects.Length];
		for (int frame = 0; frame < 300; frame++)
		{
			Host.Frame();
			for (int i = 0; i < Effects.Length; i++)
			{
				Transform t = GameObject.Find(Effects[i].Name).transform;
				float turn = Math.Abs(Mathf(t.localRotation.eulerAngles.z));
				// For each effect this keeps the largest change seen over 300 frames: either the
				// absolute z turn in degrees, or the distance from (1, 1, 0) plus the distance
				// from the starting scale, whichever is bigger.
				change[i] = Math.Max(change[i], Math.Max(turn, (t.position - new Vector3(1, 1, 0)).magnitude + (t.localScale - new Vector3(0.5f, 0.5f, 1)).magnitude));
			}
		}
		for (int i = 0; i < Effects.Length; i++)
			Assert.True(change[i] > 0.01f, Effects[i].Name + " did not animate");
	}

	/// <summary>
	/// Maps a 0 to 360 angle to -180 to 180, so 355 counts as a 5 degree turn rather than 355.
	/// </summary>
	static float Mathf(float degrees) { return degrees > 180 ? degrees - 360 : degrees; }

	[Fact]
	public void PingPongReturnsToItsStartWithoutPassingIt()
	{
		Play.NewRun();
		GameObject arrow = Effect(typeof(DownArrowEffect));
		GameObject button = Effect(typeof(ButtonEffect));
		Host.Frame();
		Host.Run(14 * Host.FrameTime);
		// Fifteen frames in, the button stands at -5 degrees (shown as 355); fourteen frames later
		// it is at +5, so it swings both ways.
		Assert.Equal(355f, button.transform.localRotation.eulerAngles.z, 3);
		Host.Run(14 * Host.FrameTime);
		Assert.Equal(5f, button.transform.localRotation.eulerAngles.z, 3);

		Host.Run(2 * Host.FrameTime);
		Assert.Equal(0.5f, arrow.transform.position.y);
		float highest = 0;
		for (int frame = 0; frame < 30; frame++)
		{
			Host.Frame();
			highest = Math.Max(highest, arrow.transform.position.y);
		}
		// The arrow dips to y 0.5, climbs back, peaks at y 1 without passing it, and ends exactly
		// at its start (1, 1).
		Assert.Equal(1f, highest, 4);
		Assert.Equal(1f, arrow.transform.position.y);
		Assert.Equal(1f, arrow.transform.position.x);
	}

	[Fact]
	public void JellySettlesExactlyAtOneAfterTheLaterTweensTakeOver()
	{
		Play.NewRun();
		GameObject jelly = Effect(typeof(jellyEffect));
		GameObject jelly2 = Effect(typeof(fectnewjeelyef));
		Host.Run(2.4f);
		// At 2.4 seconds the jelly has not begun; by 3 seconds its scale has moved.
		Assert.Equal(0.5f, jelly.transform.localScale.x);
		Host.Run(0.6f);
		Assert.NotEqual(1f, jelly.transform.localScale.x);
		Host.Run(1.5f);
		foreach (GameObject go in new[] { jelly, jelly2 })
		{
			// By 4.5 seconds both jellies sit exactly at scale 1 and no iTween component is left
			// on them.
			Assert.Equal(1f, go.transform.localScale.x);
			Assert.Equal(1f, go.transform.localScale.y);
			Assert.Null(go.GetComponent<iTween>());
		}
	}

	[Fact]
	public void ToAndFroWalksOutFlipsAndComesBack()
	{
		Play.NewRun();
		GameObject walker = Effect(typeof(ToAndFro));
		tk2dSprite sprite = walker.GetComponent<tk2dSprite>();
		Host.Run(0.6f);
		Assert.False(sprite.FlipX);
		// Halfway out at 0.6 s, the walker is turned at x just under 2 by 1.13 s, back at 1 by
		// 2.17 s, halfway out again unflipped, and flipped once more a second later.
		Assert.Equal(1.5f, walker.transform.position.x, 1);
		Host.Run(0.53f);
		Assert.True(sprite.FlipX);
		Assert.InRange(walker.transform.position.x, 1.95f, 2f);
		Host.Run(1.04f);
		Assert.Equal(1f, walker.transform.position.x, 3);
		Host.Run(0.55f);
		Assert.False(sprite.FlipX);
		Assert.Equal(1.5f, walker.transform.position.x, 1);
		Host.Run(1f);
		Assert.True(sprite.FlipX);
	}

	[Fact]
	public void CloudDriftsJumpsBackToItsStartAndRepeats()
	{
		Play.NewRun();
		GameObject cloud = Effect(typeof(CloudEffect));
		Host.Run(1f);
		Assert.Equal(3f, cloud.transform.position.x, 1);
		// The extra frame lets the cloud jump back to its start at x 1.
		Host.Run(1f + Host.FrameTime);
		Assert.Equal(1f, cloud.transform.position.x, 3);
		Host.Run(1f);
		Assert.Equal(3f, cloud.transform.position.x, 1);
	}

	[Fact]
	public void MoonTurnsTwoAndAHalfDegreesAFrame()
	{
		Play.NewRun();
		GameObject moon = Effect(typeof(MoonRotation));
		Host.Frame();
		Assert.Equal(355f, moon.transform.localRotation.eulerAngles.z, 3);
		Host.Run(10 * Host.FrameTime);
		// Ten more frames take the moon from 355 to 330 degrees, 2.5 degrees a frame.
		Assert.Equal(330f, moon.transform.localRotation.eulerAngles.z, 3);
	}
}
