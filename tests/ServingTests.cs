/*
 * Builds and plays the frying, assembly, bag and checkout levels. Each has a static builder that
 * calls KitchenTests.AtLevel, puts into GameManager.Instance what earlier levels would leave there
 * (i_selectedChar, bag_count), and returns the scene script. Hidden, Path and Scale shorten common
 * setup steps, and most checks read x scale by name to see a piece shown (1) or gone (0). Tests
 * click, drag and step time, then check sprites, ticks, text and the loaded level. Theories vary
 * the customer or order size, so each one's order is shown to be the only one accepted.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Levels 6 to 9: frying, assembly, bag and checkout.
/// </summary>
public class ServingTests
{
	/// <summary>
	/// GameObject.Find sees only active objects, so this throws on a name that is inactive or
	/// missing.
	/// </summary>
	static float Scale(string name) { return GameObject.Find(name).transform.localScale.x; }

	/// <summary>
	/// Returns the same object, so setup can hide a field's object inline as it assigns it.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// pathName is set to the object's name, so name and path name always match here.
	/// </summary>
	static iTweenPath Path(string name, params Vector3[] nodes)
	{
		iTweenPath path = Play.Add<iTweenPath>(name);
		path.pathName = name;
		path.nodes.AddRange(nodes);
		return path;
	}

	/// <summary>
	/// Every item and pan button starts disabled, and the pan items and baar1 start inactive, so
	/// each one enabled later was switched on by baking_scene. Oil is dragged onto Rect at 1.6 s,
	/// and 5.5 s later the test expects the layer full and the oil back at x 9.
	/// </summary>
	static baking_scene Frying(int customer)
	{
		KitchenTests.AtLevel(6);
		GameManager.Instance.i_selectedChar = customer;
		GameObject scene = Play.Make("baking_scene");
		baking_scene b = scene.AddComponent<baking_scene>();
		b.oil = Play.Sprite("oil", 9, 4).gameObject;
		b.baar = Play.Sprite("baar").gameObject;
		b.baar1 = Hidden(Play.Sprite("baar1").gameObject);
		b.item1 = Play.Button("item1", scene, "item1action", -4, -4).gameObject;
		b.item2 = Play.Button("item2", scene, "item2action", -2, -4).gameObject;
		b.item3 = Play.Button("item3", scene, "item3action", 0, -4).gameObject;
		b.item4 = Play.Button("item4", scene, "item4action", 2, -4).gameObject;
		b.item5 = Play.Button("item5", scene, "item5action", 4, -4).gameObject;
		b.panitem = Hidden(Play.Button("panitem", scene, "panitemfunction", -4, -1).gameObject);
		b.panitem1 = Hidden(Play.Button("panitem1", scene, "panitem1function", -2, -1).gameObject);
		b.panitem2 = Hidden(Play.Button("panitem2", scene, "panitem2function", 0, -1).gameObject);
		b.panitem3 = Hidden(Play.Button("panitem3", scene, "panitem3function", 2, -1).gameObject);
		b.panitem4 = Hidden(Play.Button("panitem4", scene, "panitem4function", 4, -1).gameObject);
		foreach (GameObject item in new[] { b.item1, b.item2, b.item3, b.item4, b.item5, b.panitem, b.panitem1, b.panitem2, b.panitem3, b.panitem4 })
			item.GetComponent<tk2dButton>().enabled = false;
		b.nextbtn = Hidden(Play.Button("nextbtn", scene, "nextbtnaction", 6, -6).gameObject);
		Play.Sprite("Rect", -4, 2);
		Play.Sprite("Arrow");
		Play.Sprite("layer").transform.localScale = Vector3.zero;
		Play.Sprite("burger12");
		Play.Sprite("tick").transform.localScale = Vector3.zero;
		Path("path", new Vector3(0, 3, 0), new Vector3(5, 3, 0));
		foreach (string sound in new[] { "Clicksound", "oilsound", "finalsound", "ticksound" })
			Play.Add<AudioSource>(sound);
		foreach (string particles in new[] { "oilparticles", "smokeparticles", "starsparticles", "tickparticles" })
			Play.Add<ParticleSystem>(particles);
		Host.Run(1.6f);
		Play.Drag(b.oil, GameObject.Find("Rect").transform.position);
		Host.Run(5.5f);
		return b;
	}

	[Fact]
	public void FryingCooksThePattyAndTheRightOneUnlocksAssembly()
	{
		baking_scene b = Frying(1);
		Assert.Equal(1f, Scale("layer"), 3);
		Assert.Equal(9f, b.oil.transform.position.x, 3);
		Assert.True(b.baar1.activeSelf);
		// burger12 shows meat-copy before any patty is chosen.
		Assert.Equal("meat-copy", Play.SpriteName(GameObject.Find("burger12")));

		// item1 shows its pan patty at once. After 0.3 s its sprite scale x is -1, and the first
		// pan click adds no iTween.
		Play.Click(b.item1);
		Assert.True(b.panitem.activeSelf);
		Host.Run(0.3f);
		Assert.Equal(-1f, b.panitem.GetComponent<tk2dSprite>().scale.x);
		Play.Click(b.panitem);
		Assert.Null(b.panitem.GetComponent<iTween>());
		// 3 s after that click the patty sprite is MEAT-COOKED and the arrow is opaque. By 0.6 s
		// more its scale x is back to 1.
		Host.Run(3f);
		Assert.Equal("MEAT-COOKED", Play.SpriteName(b.panitem));
		Assert.Equal(1f, GameObject.Find("Arrow").GetComponent<tk2dSprite>().color.a);
		Host.Run(0.6f);
		Assert.Equal(1f, b.panitem.GetComponent<tk2dSprite>().scale.x);

		// 2.1 s after the second click the patty is at x 5, the last node of "path", at 0.85
		// scale, with the tick shown and next on.
		Play.Click(b.panitem);
		Host.Run(2.1f);
		Assert.Equal(5f, b.panitem.transform.position.x, 3);
		Assert.Equal(0.85f, b.panitem.transform.localScale.x);
		Assert.Equal(1f, Scale("tick"));
		Assert.True(b.nextbtn.activeSelf);

		// Next shows one interstitial and loads assembly level 7.
		Play.Click(b.nextbtn);
		Assert.Single(InterstitialAd.shown);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, 3, true)]
	[InlineData(3, 5, true)]
	[InlineData(2, 2, false)]
	[InlineData(1, 3, false)]
	public void OnlyThePanItemOfTheCustomersOrderGetsTheTick(int customer, int item, bool tick)
	{
		baking_scene b = Frying(customer);
		// Maps item 1 to 5 onto panitem to panitem4 by index item - 1.
		GameObject pan = new[] { b.panitem, b.panitem1, b.panitem2, b.panitem3, b.panitem4 }[item - 1];
		Play.Click(GameObject.Find("item" + item));
		// One pan click after 3.8 s is enough to move the patty to 0.85 scale every time. The tick
		// and next appear only when the item matches the customer: item 3 for customer 2 and item
		// 5 for customer 3.
		Host.Run(3.8f);
		Play.Click(pan);
		Host.Run(2.1f);
		Assert.Equal(0.85f, pan.transform.localScale.x);
		Assert.Equal(tick ? 1f : 0f, Scale("tick"));
		Assert.Equal(tick, b.nextbtn.activeSelf);
	}

	static placing_scene Assembly(int size)
	{
		KitchenTests.AtLevel(7);
		// The size value goes into i_selectedChar. The five menu cards start hidden, and size 1 is
		// expected to show menu3.
		GameManager.Instance.i_selectedChar = size;
		GameObject scene = Play.Make("placing_scene");
		placing_scene p = scene.AddComponent<placing_scene>();
		p.baar = Play.Sprite("baar").gameObject;
		p.baar1 = Play.Sprite("baar1").gameObject;
		p.baar2 = Play.Sprite("baar2").gameObject;
		p.baar3 = Play.Sprite("baar3").gameObject;
		p.baar4 = Play.Sprite("baar4").gameObject;
		p.baar5 = Play.Sprite("baar5").gameObject;
		p.menu1 = Hidden(Play.Sprite("menu1").gameObject);
		p.menu2 = Hidden(Play.Sprite("menu2").gameObject);
		p.menu3 = Hidden(Play.Sprite("menu3").gameObject);
		p.menu4 = Hidden(Play.Sprite("menu4").gameObject);
		p.menu5 = Hidden(Play.Sprite("menu5").gameObject);
		p.nextbtn = Hidden(Play.Button("nextbtn", scene, "nextbtnaction", 6, -6).gameObject);
		Play.Sprite("upburger", 0, -1);
		Path("path1", new Vector3(0, 0, 0), new Vector3(0, 1, 0));
		Play.Sprite("bg1").transform.localScale = Vector3.zero;
		Play.Button("btn", scene, "updown", 6, 4);
		Play.Button("btn1", scene, "updown1", 6, 2).enabled = false;
		Play.Sprite("btns", 8, 8);
		Play.Add<AudioSource>("dressound1");
		Play.Add<AudioSource>("dressound2");
		// The stack layers start at full scale, while the ticks and the wrong cross start at zero.
		foreach (string layer in new[] { "salad", "ketchup", "onion", "beefs", "eggs", "beefs1", "beefs2", "butters" })
			Play.Sprite(layer);
		foreach (string mark in new[] { "tick1", "tick2", "tick3", "tick4", "tick5", "wrong" })
			Play.Sprite(mark).transform.localScale = Vector3.zero;
		// Each row gives a piece sprite, its button and the button's message. The sprites sit
		// off-screen at (20 + i, 20), and the buttons lie in a row at y -4 from x -7 in steps of
		// 1.5.
		string[][] pieces = {
			new[] { "g1", "green1", "green1action" }, new[] { "g2", "green2", "green2action" },
			new[] { "k1", "ketchup1", "ketchup1Action" }, new[] { "beef", "chicken1", "chicken1action" },
			new[] { "egg", "chicken2", "chicken2action" }, new[] { "beef1", "chicken3", "chicken3action" },
			new[] { "beef2", "chicken4", "chicken4action" }, new[] { "b1", "butter1", "butter1action" } };
		for (int i = 0; i < pieces.Length; i++)
		{
			Play.Sprite(pieces[i][0], 20 + i, 20);
			Play.Button(pieces[i][1], scene, pieces[i][2], -7 + 1.5f * i, -4);
		}
		Host.Frame();
		return p;
	}

	/// <summary>
	/// Every pick waits 1.1 s, which all the tick checks rely on.
	/// </summary>
	static void Pick(string button)
	{
		Play.Click(GameObject.Find(button));
		Host.Run(1.1f);
	}

	[Fact]
	public void AssemblyTicksTheRightPiecesThenTheTopBunFliesOn()
	{
		placing_scene p = Assembly(1);
		Assert.True(p.menu3.activeSelf);
		Assert.False(p.menu4.activeSelf);
		// For size 1, green1, butter1 and chicken1 tick 1, 2 and 3 in turn. After green1 the salad
		// sprite shows k1 and green1 stays enabled, and after butter1 no g1 clone is left.
		Pick("green1");
		Assert.Equal(1f, Scale("tick1"));
		Assert.Equal("k1", Play.SpriteName(GameObject.Find("salad")));
		Assert.True(GameObject.Find("green1").GetComponent<tk2dButton>().enabled);
		Pick("butter1");
		Assert.Equal(1f, Scale("tick2"));
		Assert.Null(GameObject.Find("g1(Clone)"));
		Pick("chicken1");
		Assert.Equal(1f, Scale("tick3"));
		Assert.Equal(0f, Scale("wrong"));
		// 1.2 s after the last tick the top bun is at y 1, the end node of path1, scaled to 1.2.
		// baar is hidden, bg1 is full and next is shown.
		Host.Run(1.2f);
		Assert.Equal(1f, GameObject.Find("upburger").transform.position.y, 3);
		Assert.Equal(1.2f, Scale("upburger"), 3);
		Assert.False(p.baar.activeSelf);
		Assert.Equal(1f, Scale("bg1"));
		Assert.True(p.nextbtn.activeSelf);

		Play.Click(p.nextbtn);
		Assert.Equal(8, Application.loadedLevel);
	}

	/// <summary>
	/// Size 2 needs four right picks and size 3 needs five, always in the order given.
	/// </summary>
	[Theory]
	[InlineData(2, "green1 butter1 chicken1 chicken3")]
	[InlineData(3, "green1 butter1 chicken1 chicken3 chicken4")]
	public void EachOrderSizeTicksOnlyItsRightPieces(int size, string picks)
	{
		placing_scene p = Assembly(size);
		// chicken2 is wrong for both sizes. 0.5 s later eggs is hidden, and beefs2 shows only for
		// size 3. By 1.3 s more the cross has gone.
		Pick("chicken2");
		Assert.Equal(1f, Scale("wrong"));
		Host.Run(0.5f);
		Assert.Equal(0f, Scale("eggs"));
		Assert.Equal(size == 3 ? 1f : 0f, Scale("beefs2"));
		Host.Run(1.3f);
		string[] steps = picks.Split(' ');
		for (int i = 0; i < steps.Length; i++)
		{
			// next stays hidden until the last right pick, and each right pick lights the tick
			// with its own number.
			Assert.False(p.nextbtn.activeSelf);
			Pick(steps[i]);
			Assert.Equal(1f, Scale("tick" + (i + 1)));
			Assert.Equal(0f, Scale("wrong"));
		}
		Host.Run(1.2f);
		Assert.Equal(1f, GameObject.Find("upburger").transform.position.y, 3);
		Assert.True(p.nextbtn.activeSelf);
		Play.Click(p.nextbtn);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void WrongPieceShowsTheCrossAndResetsTheStack()
	{
		placing_scene p = Assembly(2);
		// green2 is wrong for size 2. 0.5 s later the stack has reset to ketchup and eggs off,
		// beefs and beefs1 on and beefs2 off.
		Pick("green2");
		Assert.Equal(1f, Scale("wrong"));
		Host.Run(0.5f);
		Assert.Equal(0f, Scale("ketchup"));
		Assert.Equal(0f, Scale("eggs"));
		Assert.Equal(1f, Scale("beefs"));
		Assert.Equal(1f, Scale("beefs1"));
		Assert.Equal(0f, Scale("beefs2"));
		Host.Run(1.3f);
		Assert.Equal(0f, Scale("wrong"));
		// ketchup1 is also wrong after the reset. Test1 stays false and next stays hidden.
		Pick("ketchup1");
		Assert.Equal(1f, Scale("wrong"));
		Assert.False(GameManager.Instance.Test1);
		Assert.False(p.nextbtn.activeSelf);
	}

	[Fact]
	public void StripSlidesUpAndBackSwappingItsToggles()
	{
		Assembly(1);
		// btns starts at y 8 and is at local y 3.58 1.2 s after the btn click. btn is disabled
		// while the strip is up, so the second btn click does nothing.
		Play.Click(GameObject.Find("btn"));
		Host.Run(1.2f);
		Assert.Equal(3.58f, GameObject.Find("btns").transform.localPosition.y, 3);
		Assert.False(GameObject.Find("btn").GetComponent<tk2dButton>().enabled);
		Play.Click(GameObject.Find("btn"));
		// btn1 starts disabled, so this click works only because the first slide enabled it. It
		// brings btns back to 0 and enables btn again.
		Play.Click(GameObject.Find("btn1"));
		Host.Run(1.2f);
		Assert.Equal(0f, GameObject.Find("btns").transform.localPosition.y, 3);
		Assert.True(GameObject.Find("btn").GetComponent<tk2dButton>().enabled);
	}

	static decoration_scene Bag()
	{
		KitchenTests.AtLevel(8);
		GameObject scene = Play.Make("decoration_scene");
		decoration_scene d = scene.AddComponent<decoration_scene>();
		d.nextbtn = Hidden(Play.Button("nextbtn", scene, "nextbtnaction", 6, -6).gameObject);
		// Bag pieces f1 to f5 sit off-screen, and buttons item1 to item5 lie in a row at y -4 from
		// x -4 in steps of 2. deco starts fully transparent.
		for (int i = 1; i <= 5; i++)
		{
			Play.Sprite("f" + i, 20 + i, 20);
			Play.Button("item" + i, scene, "item" + i + "action", -6 + 2 * i, -4);
		}
		Play.Sprite("deco").color = new Color(1, 1, 1, 0);
		Play.Add<AudioSource>("dressound1");
		Play.Add<ParticleSystem>("starsparticles");
		Host.Frame();
		return d;
	}

	[Fact]
	public void PickedBagLandsOnTheBagAndIsKeptForCheckout()
	{
		decoration_scene d = Bag();
		// item3 disables itself on the click. After 0.5 s hit1 is about twice its size, and after
		// 1.2 s deco shows large-2, opaque.
		Play.Click(GameObject.Find("item3"));
		Assert.False(GameObject.Find("item3").GetComponent<tk2dButton>().enabled);
		Host.Run(0.5f);
		Assert.Equal(2f, d.hit1.transform.localScale.x, 0);
		Host.Run(0.7f);
		Assert.Equal("large-2", Play.SpriteName(GameObject.Find("deco")));
		Assert.Equal(1f, GameObject.Find("deco").GetComponent<tk2dSprite>().color.a);
		// bag_count keeps the choice for checkout, and no f3 clone is left.
		Assert.Equal(3, GameManager.Instance.bag_count);
		Assert.Null(GameObject.Find("f3(Clone)"));
		Assert.True(d.nextbtn.activeSelf);

		// Next shows one interstitial and loads checkout level 9.
		Play.Click(d.nextbtn);
		Assert.Single(InterstitialAd.shown);
		Assert.Equal(9, Application.loadedLevel);
	}

	static billing_scene Checkout(int customer, int bag)
	{
		KitchenTests.AtLevel(9);
		GameManager.Instance.i_selectedChar = customer;
		// bag_count is set here as the bag level would leave it. All three customers start
		// transparent, so the visible one was picked by the scene.
		GameManager.Instance.bag_count = bag;
		for (int i = 1; i <= 3; i++)
			Play.Sprite("ch" + i, -4 + 2 * i, 2).color = new Color(1, 1, 1, 0);
		for (int i = 0; i <= 5; i++)
			Play.Sprite(i == 0 ? "closeyes" : "closeyes" + i);
		for (int i = 1; i <= 3; i++)
		{
			// Notes are tagged "note" and lie at x -5, -4 and -3.
			GameObject note = Play.Sprite("note" + i, -6 + i, -5).gameObject;
			note.tag = "note";
		}
		Play.Sprite("deco");
		Play.Sprite("Arrow");
		Play.Sprite("Paper", 6, 0);
		Path("path3", new Vector3(4, 0, 0), new Vector3(2, -1, 0));
		Play.Add<tk2dTextMesh>("text");
		foreach (string sound in new[] { "PickSound", "cashsound", "bgsounds" })
			Play.Add<AudioSource>(sound);
		Play.Sprite("tray", 0, -1);
		GameObject tray = GameObject.Find("tray");
		tray.AddComponent<BoxCollider2D>().isTrigger = true;
		// billing_scene sits on the tray, which has a trigger BoxCollider2D, and the buttons send
		// their messages to the tray.
		billing_scene b = tray.AddComponent<billing_scene>();
		foreach (string button in new[] { "moregamesbtn", "replaybtn" })
		{
			// moregamesbtn and replaybtn both start at zero scale with a zero-size BoxCollider.
			// replaybtn is expected at scale 1 or more later.
			GameObject go = Play.Button(button, tray, button + "action", button == "replaybtn" ? -5 : 5, 4).gameObject;
			go.transform.localScale = Vector3.zero;
			go.GetComponent<BoxCollider>().size = Vector3.zero;
		}
		Play.Button("soundbtn", tray, "soundbtnaction", 6, 6);
		Host.Frame();
		return b;
	}

	/// <summary>
	/// Drags notes 1 to n onto the tray. Each one must end without a DDrag.
	/// </summary>
	static void Pay(int notes)
	{
		for (int i = 1; i <= notes; i++)
		{
			Play.Drag(GameObject.Find("note" + i), GameObject.Find("tray").transform.position);
			Assert.Null(GameObject.Find("note" + i).GetComponent<DDrag>());
		}
	}

	[Fact]
	public void CheckoutTakesTheNotesPrintsTheReceiptAndOffersReplay()
	{
		// For customer 1 with bag 3, ch1 is opaque, deco shows large-2 and note2 never gets a
		// DDrag.
		Checkout(1, 3);
		Assert.Equal(1f, GameObject.Find("ch1").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(0f, GameObject.Find("ch2").GetComponent<tk2dSprite>().color.a);
		Assert.Equal("large-2", Play.SpriteName(GameObject.Find("deco")));
		Assert.Null(GameObject.Find("note2").GetComponent<DDrag>());
		// One note sets the text to 100, and cashsound plays by 1.5 s.
		Pay(1);
		Assert.Equal("100", GameObject.Find("text").GetComponent<tk2dTextMesh>().text);
		Host.Run(1.5f);
		Assert.True(GameObject.Find("cashsound").GetComponent<AudioSource>().isPlaying);
		// replaybtn is still at zero scale and zero collider size here, and the level stays 9
		// after the click.
		Play.Click(GameObject.Find("replaybtn"));
		Assert.Equal(9, Application.loadedLevel);
		// By 4.1 s the Paper is a child of the tray. 2 s later ch1 and the tray are at x 9 and
		// replaybtn has grown.
		Host.Run(4.1f);
		Assert.Equal(GameObject.Find("tray").transform, GameObject.Find("Paper").transform.parent);
		Host.Run(2f);
		Assert.Equal(9f, GameObject.Find("ch1").transform.position.x, 3);
		Assert.Equal(9f, GameObject.Find("tray").transform.position.x, 3);
		Assert.True(Scale("replaybtn") >= 1f);

		// More games opens exactly one address.
		Play.Click(GameObject.Find("moregamesbtn"));
		Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=Example+Studio" }, Host.OpenedURLs);
		// Replay now shows a Chartboost interstitial and loads level 1.
		Play.Click(GameObject.Find("replaybtn"));
		Assert.Equal(1, Chartboost.interstitialsShown);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, 1, "150", "large-1")]
	[InlineData(3, 5, "250", "large-4")]
	public void EachCustomerPaysTheirNumberOfNotes(int customer, int bag, string score, string deco)
	{
		// Customer 2 with bag 1 shows large-1 and scores 150, and customer 3 with bag 5 shows
		// large-4 and scores 250.
		Checkout(customer, bag);
		Assert.Equal(deco, Play.SpriteName(GameObject.Find("deco")));
		// Just inside the tray's right edge, the tween's back-easing takes the note out and in again.
		Host.Press(GameObject.Find("note1").transform.position);
		Host.Frame();
		Host.Move(new Vector2(1.6f, -0.5f));
		Host.Frame();
		Host.Move(new Vector2(0.95f, -0.5f));
		Host.Frame();
		Host.Frame();
		Host.Release();
		Host.Run(1f);
		// The note released at x 0.95 counts once.
		Assert.Equal(1, GameManager.Instance.counter);
		// Dragging notes that were already taken adds nothing, since they have no DDrag left, so
		// the text stays empty. Only the last new note brings counter up to the customer number
		// and sets the score.
		Pay(customer - 1);
		Assert.Equal("", GameObject.Find("text").GetComponent<tk2dTextMesh>().text);
		Pay(customer);
		Assert.Equal(score, GameObject.Find("text").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(customer, GameManager.Instance.counter);
	}

	[Fact]
	public void SoundButtonTogglesTheMusic()
	{
		Checkout(1, 1);
		AudioSource music = GameObject.Find("bgsounds").GetComponent<AudioSource>();
		// The music is started here, so each soundbtn click flips it: off, on, off.
		music.Play();
		Play.Click(GameObject.Find("soundbtn"));
		Assert.False(music.isPlaying);
		Play.Click(GameObject.Find("soundbtn"));
		Assert.True(music.isPlaying);
		Play.Click(GameObject.Find("soundbtn"));
		Assert.False(music.isPlaying);
	}
}
