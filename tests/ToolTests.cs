/*
 * Drives each drag tool and drop target through simulated presses, pointer moves, releases and
 * frames, then asserts on sorting orders, positions, sprite alphas, sounds and
 * GameManager.Instance counters. Each test picks a level through KitchenTests.AtLevel. It builds
 * the named objects the scene needs, such as arrows, sounds and zones, before the first
 * Host.Frame. Pan, Reveal, Target and Zones each build one scene. ScrubAllZones holds the checks
 * that the soap and razor tests share.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The drag tools and drop targets that scenes put on their objects.
/// </summary>
public class ToolTests
{
	/// <summary>
	/// Target that a tool messages by method name. Both Finished overloads add one to the count,
	/// and the sprite overload also keeps the sprite so a test can see which area was sent.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int finished;
		public tk2dSprite sprite;

		void Finished() { finished++; }

		void Finished(tk2dSprite area) { finished++; sprite = area; }
	}

	/// <summary>
	/// Places a sprite at (x, 0) with the given starting alpha. The reveal test uses this to start
	/// dirt and shine at 0 and spot at 1.
	/// </summary>
	static tk2dSprite Area(string name, float x, float alpha)
	{
		tk2dSprite area = Play.Sprite(name, x, 0);
		area.color = new Color(1, 1, 1, alpha);
		return area;
	}

	static float Alpha(tk2dSprite sprite) { return sprite.color.a; }

	[Fact]
	public void DressUpItemRisesWhileHeldAndSettlesBackOnRelease()
	{
		KitchenTests.AtLevel(6);
		tk2dSprite shoes = Play.Sprite("Shoes", 2, 2);
		// While the shoes are held, their order reads 43 and the child sole's reads 41. After
		// release they read 11 and 9.
		shoes.SortingOrder = 11;
		Play.Sprite("Sole").transform.parent = shoes.transform;
		// The move handler makes the shoes follow the pointer, so x = -3 while dragging shows the
		// handler ran. After release the shoes are back at (2, 2).
		shoes.gameObject.AddComponent<Drag123>().ActionMoveEvent += () => shoes.transform.position = Input.mousePosition;
		Host.Frame();

		Host.Press(new Vector2(2, 2));
		Host.Frame();
		Assert.Equal(43, shoes.SortingOrder);
		Assert.Equal(41, shoes.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder);
		Host.Move(new Vector2(-3, 1));
		Host.Frame();
		Assert.Equal(-3f, shoes.transform.position.x);
		Host.Release();
		Host.Frame();
		Assert.Equal(11, shoes.SortingOrder);
		Assert.Equal(9, shoes.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder);
		Assert.Equal(2f, shoes.transform.position.x);
		Assert.Equal(2f, shoes.transform.position.y);
	}

	static GameObject Pan()
	{
		KitchenTests.AtLevel(6);
		GameObject pan = Play.Sprite("pan", 4, -3).gameObject;
		pan.AddComponent<Drag123>();
		Play.Sprite("Rect1", -3, -2);
		Play.Sprite("Arrow");
		// Arrow1 starts hidden so the miss test can see it switch on to alpha 1.
		Play.Sprite("Arrow1").color = new Color(1, 1, 1, 0);
		Play.Add<AudioSource>("fixSound");
		Host.Frame();
		return pan;
	}

	[Fact]
	public void PanDroppedInItsRectStaysThereForGood()
	{
		GameObject pan = Pan();
		// A drop on Rect1's spot removes Drag123. The later drag to (3, 3) therefore leaves the
		// pan's local x at its snapped value.
		Play.Drag(pan, new Vector2(-3, -2));
		Assert.Null(pan.GetComponent<Drag123>());
		Assert.Equal(-3.137122f, pan.transform.localPosition.x, 4);
		Assert.Equal(0f, Alpha(GameObject.Find("Arrow").GetComponent<tk2dSprite>()));
		Assert.True(GameObject.Find("fixSound").GetComponent<AudioSource>().isPlaying);
		Play.Drag(pan, new Vector2(3, 3));
		Assert.Equal(-3.137122f, pan.transform.localPosition.x, 4);
	}

	[Fact]
	public void PanReleasedElsewhereHandsTheHintOnAndStaysDraggable()
	{
		GameObject pan = Pan();
		Play.Drag(pan, new Vector2(0, 3));
		Assert.NotNull(pan.GetComponent<Drag123>());
		// A miss sends the pan back to its starting x of 4 and keeps it draggable.
		Assert.Equal(4f, pan.transform.position.x);
		Assert.Equal(1f, Alpha(GameObject.Find("Arrow1").GetComponent<tk2dSprite>()));
		Assert.Equal(0f, Alpha(GameObject.Find("Arrow").GetComponent<tk2dSprite>()));
	}

	[Fact]
	public void WashToolsHideTheirHintsAndPulseAgainOnRelease()
	{
		KitchenTests.AtLevel(42);
		foreach (string name in new[] { "Arrow", "indication", "indication1", "indication2", "circle7", "circle8", "tray1" })
			Play.Sprite(name);
		Play.Add<AudioSource>("pickingsound");
		GameObject tool1 = Play.Sprite("tool1", -4, 0).gameObject;
		tool1.AddComponent<DDrag>();
		GameObject tool5 = Play.Sprite("tool5", 4, 0).gameObject;
		tool5.AddComponent<DDrag>();
		tool5.AddComponent<ScaleBtnEffect12>();
		Host.Frame();

		// Clicking tool1 shows Arrow and hides indication. Clicking tool5 hides circle7 and leaves
		// its ScaleBtnEffect12 in place.
		Play.Click(tool1);
		Assert.Equal(1f, Alpha(GameObject.Find("Arrow").GetComponent<tk2dSprite>()));
		Assert.Equal(0f, Alpha(GameObject.Find("indication").GetComponent<tk2dSprite>()));
		Play.Click(tool5);
		Assert.NotNull(tool5.GetComponent<ScaleBtnEffect12>());
		Assert.Equal(0f, Alpha(GameObject.Find("circle7").GetComponent<tk2dSprite>()));
	}

	static DragAlphaINCMulti Reveal(out Receiver receiver)
	{
		KitchenTests.AtLevel(5);
		DragAlphaINCMulti tool = Play.Sprite("tool", 0, -4).gameObject.AddComponent<DragAlphaINCMulti>();
		tool.rectSpr = tool.GetComponent<tk2dSprite>();
		tool.spr1 = Area("dirt", -4, 0);
		tool.spr3 = Area("shine", 0, 0);
		tool.spr4 = Area("spot", 4, 1);
		tool.sound = Play.Add<AudioSource>("sound");
		tool.stars = Play.Add<ParticleSystem>("stars");
		receiver = Play.Add<Receiver>("target");
		tool.targetObject = receiver.gameObject;
		tool.actionName = "Finished";
		Host.Frame();
		return tool;
	}

	/// <summary>
	/// Moves the pointer to (x, 0) and runs the given number of frames with the button still down,
	/// so the tool works on the area under it for that many frames.
	/// </summary>
	static void Hold(DragAlphaINCMulti tool, float x, int frames)
	{
		Host.Move(new Vector2(x, 0));
		for (int i = 0; i < frames; i++)
			Host.Frame();
	}

	[Fact]
	public void RevealToolFadesAreasInAndOutAndReportsEachOnce()
	{
		Receiver receiver;
		DragAlphaINCMulti tool = Reveal(out receiver);
		Host.Press(new Vector2(0, -4));
		Host.Frame();
		Assert.Equal(20, tool.GetComponent<Renderer>().sortingOrder);
		Assert.False(Cursor.visible);

		// Over dirt, alpha reads about 0.5 after 100 frames. After 202 frames the receiver has
		// been told once. Fifty more frames add no second report.
		Hold(tool, -4, 100);
		Assert.Equal(0.5f, Alpha(tool.spr1), 2);
		Assert.True(tool.sound.isPlaying);
		Hold(tool, -4, 102);
		Assert.Equal(1, receiver.finished);
		Assert.False(tool.sound.isPlaying);
		Assert.True(tool.stars.isPlaying);
		Hold(tool, -4, 50);
		Assert.Equal(1, receiver.finished);

		// Shine reads 0.504 after 56 frames. Spot starts at 1 and reads 0.5 after 100 frames, so
		// it fades out while dirt fades in. The finished count reaches 2 only after spot.
		Hold(tool, 0, 56);
		Assert.Equal(0.504f, Alpha(tool.spr3), 3);
		Hold(tool, 4, 100);
		Assert.Equal(0.5f, Alpha(tool.spr4), 2);
		Hold(tool, 4, 102);
		Assert.Equal(2, receiver.finished);

		// On release the sorting order falls from 20 back to 10, the cursor reappears and the tool
		// returns to (0, -4).
		Host.Release();
		Host.Frame();
		Assert.Equal(10, tool.GetComponent<Renderer>().sortingOrder);
		Assert.True(Cursor.visible);
		Assert.Equal(-4f, tool.transform.position.y);
		Assert.Equal(0f, tool.transform.position.x);
	}

	[Fact]
	public void RevealToolCanSendTheFinishedArea()
	{
		Receiver receiver;
		DragAlphaINCMulti tool = Reveal(out receiver);
		// With sendObj set, the sprite overload of Finished is the one called, and it receives
		// dirt (spr1).
		tool.sendObj = true;
		Host.Press(new Vector2(0, -4));
		Host.Frame();
		Hold(tool, -4, 202);
		Assert.Same(tool.spr1, receiver.sprite);
	}

	static GameObject Target()
	{
		KitchenTests.AtLevel(3);
		Play.Make("frontlayer", 0, 0);
		Play.Make("BG", 0, 0);
		foreach (string name in new[] { "tk2dCamera", "Speedbtn1", "Speedbtn", "Baar" })
			Play.Make(name, 1, 1);
		Play.Add<AudioSource>("goodsound");
		Play.Add<ParticleSystem>("Starsparticles");
		// The drop target carries CollisionScript and a trigger collider. Items tagged pickitem
		// are the ones it accepts.
		GameObject target = Play.Make("character-target", 0, 3, typeof(CollisionScript));
		target.AddComponent<BoxCollider2D>().isTrigger = true;
		for (int i = 1; i <= 3; i++)
		{
			// Items start at x = -3, 0 and 3 along y = -3.
			GameObject item = Play.Sprite("item" + i, -6 + 3 * i, -3).gameObject;
			item.tag = "pickitem";
			item.AddComponent<DDrag>();
		}
		Host.Frame();
		return target;
	}

	[Fact]
	public void DropTargetPlacesCountsAndAtTheLevelsCountFixesTheCamera()
	{
		Target();
		for (int i = 1; i <= 3; i++)
		{
			GameObject item = GameObject.Find("item" + i);
			// Each drop raises the counter by one, removes DDrag, disables the collider, sets
			// order 55 and parents the item to frontlayer. The camera stays unparented until the
			// third drop.
			Play.Drag(item, new Vector2(0, 3));
			Assert.Equal(i, GameManager.Instance.counter);
			Assert.Null(item.GetComponent<DDrag>());
			Assert.False(item.GetComponent<BoxCollider2D>().enabled);
			Assert.Equal(55, item.GetComponent<tk2dSprite>().SortingOrder);
			Assert.Equal(GameObject.Find("frontlayer").transform, item.transform.parent);
			if (i < 3)
				Assert.Null(GameObject.Find("tk2dCamera").transform.parent);
		}
		// About 1.2 seconds after the third drop, item1's local x reads 0.242, and the camera and
		// Baar are both parented to BG.
		Host.Run(1.2f);
		Assert.Equal(0.242f, GameObject.Find("item1").transform.localPosition.x, 3);
		Assert.Equal(GameObject.Find("BG").transform, GameObject.Find("tk2dCamera").transform.parent);
		Assert.Equal(GameObject.Find("BG").transform, GameObject.Find("Baar").transform.parent);
	}

	[Fact]
	public void CharacterOrVanReachingTheTargetTurnsAndEndsIt()
	{
		GameObject target = Target();
		tk2dSprite character = Play.Sprite("character", 5, 3);
		character.gameObject.AddComponent<BoxCollider2D>();
		Host.Frame();
		// Moving the character onto the target flips its x scale to -1 and destroys the target.
		// Unity's overloaded == reports a destroyed object as null.
		character.transform.position = new Vector3(0, 3, 0);
		Host.Frame();
		Assert.Equal(-1f, character.scale.x);
		Assert.True(target == null);
	}

	static GameObject Zones(string tool, System.Type handler)
	{
		KitchenTests.AtLevel(7);
		GameObject t = Play.Sprite(tool, 0, -4).gameObject;
		t.AddComponent<DDrag>();
		t.AddComponent(handler);
		for (int i = 0; i < 3; i++)
		{
			// Zones are named boxcollider, boxcollider1 and boxcollider2, at x = -4, 0 and 4, and
			// start at half scale.
			GameObject zone = Play.Make(i == 0 ? "boxcollider" : "boxcollider" + i, -4 + 4 * i, 3);
			zone.AddComponent<BoxCollider2D>().isTrigger = true;
			zone.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		}
		foreach (string name in new[] { "soap", "soap1", "soap2", "hair1", "hair2", "hair3", "Arrow", "Arrow1", "Arrow2", "Arrows", "Arrows1", "Arrows2" })
			Play.Sprite(name);
		foreach (string name in new[] { "Soapsound", "Soapsound1" })
			Play.Add<AudioSource>(name);
		Play.Add<ParticleSystem>("hairparticles");
		Host.Frame();
		return t;
	}

	/// <summary>
	/// Drags the tool into each zone in turn and checks that each counts once; the tool comes back
	/// after each and is locked after the third.
	/// </summary>
	static void ScrubAllZones(GameObject tool, System.Func<int> count)
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject zone = GameObject.Find(i == 0 ? "boxcollider" : "boxcollider" + i);
			Play.Drag(tool, zone.transform.position);
			// Each scrub counts once, disables that zone's collider and grows the zone to scale 1.
			Assert.Equal(i + 1, count());
			Assert.False(zone.GetComponent<BoxCollider2D>().enabled);
			Assert.Equal(1f, zone.transform.localScale.x);
			// After 2.2 seconds the tool is back near y = -3.56, and it keeps DDrag only after the
			// first two zones.
			Host.Run(2.2f);
			Assert.Equal(-3.56f, tool.transform.position.y, 3);
			Assert.Equal(i < 2, tool.GetComponent<DDrag>() != null);
		}
		// Once all three zones are done, the tool has no collider, a further drag leaves it where
		// it rests, and the count stays at 3.
		Assert.Null(tool.GetComponent<BoxCollider2D>());
		Vector3 rest = tool.transform.position;
		Play.Drag(tool, new Vector2(3, 0));
		Assert.Equal(rest.x, tool.transform.position.x);
		Assert.Equal(3, count());
	}

	[Fact]
	public void SoapCountsEachZoneOnceAndIsLockedAfterTheThird()
	{
		GameObject tool = Zones("tool1", typeof(NewCollision));
		// Soap reads new1counter. Afterwards soap1 shows at scale 1 and Arrow is shrunk to zero.
		ScrubAllZones(tool, () => GameManager.Instance.new1counter);
		Assert.Equal(1f, GameObject.Find("soap1").transform.localScale.x);
		Assert.Equal(Vector3.zero, GameObject.Find("Arrow").transform.localScale);
	}

	[Fact]
	public void RazorCountsEachZoneOnceShavesAndIsLockedAfterTheThird()
	{
		GameObject tool = Zones("tool2", typeof(newscript1colsion));
		// The razor reads counter1. Afterwards hair2 is shaved to x scale 0, the hair particles
		// are stopped and the tool's rotation is reset to 0.
		ScrubAllZones(tool, () => GameManager.Instance.counter1);
		Assert.Equal(0f, GameObject.Find("hair2").transform.localScale.x);
		Assert.False(GameObject.Find("hairparticles").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(0f, tool.transform.localRotation.eulerAngles.z);
	}
}
