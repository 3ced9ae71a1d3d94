/*
 * Builds levels 1 to 5 by hand and plays them through. Each test calls AtLevel, adds the level's
 * scene script and wires its public fields to named sprites, buttons, sounds and particles made
 * with Play helpers. It then steps time with Host.Run and Host.Frame and checks positions, scales,
 * alpha, active flags and Application.loadedLevel. Order, Collecting and Batter build a scene once
 * and return its script, so several tests can share that setup. State that passes between levels
 * is read or set on GameManager.Instance, such as i_selectedChar and counter.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Levels 1 to 5: customer choice, order, collecting, batter and burger.
/// </summary>
public class KitchenTests
{
	/// <summary>
	/// A fresh run that has reached the level, with the ads set up and a camera.
	/// </summary>
	public static void AtLevel(int level)
	{
		// NewRun has to come first. It puts every static back to its first value and empties saved
		// data, so nothing left by an earlier test, such as shown ads or the selected customer,
		// leaks into this one.
		Play.NewRun();
		Application.LoadLevel(level);
		Host.Frame();
		// The ad object is made after the level frame. Tests that click a next button then expect
		// exactly one entry in InterstitialAd.shown, which NewRun has emptied.
		Play.Make("Ads", 0, 0, typeof(AdInitializer));
		Play.Camera();
	}

	/// <summary>
	/// GetComponent returns null for an object without a tk2dSprite, so this throws on such an
	/// object rather than returning a value.
	/// </summary>
	static float Alpha(GameObject go) { return go.GetComponent<tk2dSprite>().color.a; }

	[Fact]
	public void CustomersSlideInAndChoosingOneLoadsTheOrder()
	{
		AtLevel(1);
		GameObject scene = Play.Make("Selection");
		Selectionscene s = scene.AddComponent<Selectionscene>();
		// ch1 and ch2 start off to the left at x -12 and ch3 to the right at x 12, so the x values
		// asserted later show how far each slide-in has come.
		s.ch1 = Play.Sprite("ch1", -12, 0).gameObject;
		s.ch2 = Play.Sprite("ch2", -12, 1).gameObject;
		s.ch3 = Play.Sprite("ch3", 12, 2).gameObject;
		s.cloud1 = Play.Sprite("cloud1").gameObject;
		s.cloud2 = Play.Sprite("cloud2").gameObject;
		s.cloud3 = Play.Sprite("cloud3").gameObject;
		s.sound1 = Play.Add<AudioSource>("sound");
		s.closeyes = Play.Sprite("closeyes").gameObject;
		s.closeyes1 = Play.Sprite("closeyes1").gameObject;
		s.closeyes2 = Play.Sprite("closeyes2").gameObject;
		s.closeyes3 = Play.Sprite("closeyes3").gameObject;
		s.closeyes4 = Play.Sprite("closeyes4").gameObject;
		s.closeyes5 = Play.Sprite("closeyes5").gameObject;
		// Only blinkparticles1 is checked for playing. The other two particle objects are made but
		// never asserted on.
		ParticleSystem sparkles = Play.Add<ParticleSystem>("blinkparticles1");
		Play.Add<ParticleSystem>("blinkparticles");
		Play.Add<ParticleSystem>("blinkparticles2");
		// Each button sends its message to the scene object on a click. Only b2 is kept, for the
		// click and for the PlayButtonTween check.
		Play.Button("b1", scene, "b1action", -3, -3);
		GameObject b2 = Play.Button("b2", scene, "b2action", 0, -3).gameObject;
		Play.Button("b3", scene, "b3action", 3, -3);

		// Run times add up: at 1.6 s ch2 is at x 0.36 with sound and sparkles playing; at 2.0 s
		// ch1 is at -2.18, ch3 is at 3.03 and closeyes is transparent; at 3.3 s both clouds have
		// scaled to 1.23.
		Host.Run(1.6f);
		Assert.Equal(0.36f, s.ch2.transform.position.x, 3);
		Assert.True(s.sound1.isPlaying);
		Assert.True(sparkles.isPlaying);
		Assert.NotNull(b2.GetComponent<PlayButtonTween>());
		Host.Run(0.4f);
		Assert.Equal(-2.18f, s.ch1.transform.position.x, 3);
		Assert.Equal(3.03f, s.ch3.transform.position.x, 3);
		Assert.Equal(0f, Alpha(s.closeyes));
		Host.Run(1.3f);
		Assert.Equal(1.23f, s.cloud2.transform.localScale.x, 3);
		Assert.Equal(1.23f, s.cloud1.transform.localScale.x, 3);

		// Clicking b2 stores customer 2 and shows one interstitial straight away. The level is
		// still 1 after 1.1 s and is 2 after 1.3 s, so the load happens with a delay between those
		// two times.
		Play.Click(b2);
		Assert.Single(InterstitialAd.shown);
		Assert.Equal(2, GameManager.Instance.i_selectedChar);
		Host.Run(1.1f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// i_selectedChar is set after AtLevel because the NewRun inside AtLevel resets statics. All
	/// three characters start inactive, so any active one was switched on by menu_scene for the
	/// chosen customer.
	/// </summary>
	static menu_scene Order(int customer)
	{
		AtLevel(2);
		GameManager.Instance.i_selectedChar = customer;
		GameObject scene = Play.Make("Menu");
		menu_scene m = scene.AddComponent<menu_scene>();
		m.ch1 = Play.Sprite("ch1").gameObject;
		m.ch2 = Play.Sprite("ch2").gameObject;
		m.ch3 = Play.Sprite("ch3").gameObject;
		foreach (GameObject ch in new[] { m.ch1, m.ch2, m.ch3 })
			ch.SetActive(false);
		m.closeyes = Play.Sprite("closeyes").gameObject;
		m.closeyes1 = Play.Sprite("closeyes1").gameObject;
		m.closeyes2 = Play.Sprite("closeyes2").gameObject;
		m.closeyes3 = Play.Sprite("closeyes3").gameObject;
		m.closeyes4 = Play.Sprite("closeyes4").gameObject;
		m.closeyes5 = Play.Sprite("closeyes5").gameObject;
		// item4, x4, item5 and x5 start at zero scale, so any size seen later was set by the scene
		// according to the order.
		foreach (string item in new[] { "item4", "x4", "item5", "x5" })
			Play.Sprite(item).transform.localScale = Vector3.zero;
		Play.Button("okbutton", scene, "okbutton", 0, -4);
		// Half a second lets the scene act on the order before callers assert.
		Host.Run(0.5f);
		return m;
	}

	[Fact]
	public void OrderShowsOnlyTheChosenCustomerAndOkLoadsCollecting()
	{
		// For customer 2 the test expects only ch2 active, closeyes2 clear while closeyes stays
		// opaque, and item4 at 0.5 with x4 at 1 while item5 stays at 0.
		menu_scene m = Order(2);
		Assert.False(m.ch1.activeSelf);
		Assert.True(m.ch2.activeSelf);
		Assert.False(m.ch3.activeSelf);
		Assert.Equal(0f, Alpha(m.closeyes2));
		Assert.Equal(1f, Alpha(m.closeyes));
		Assert.Equal(0.5f, GameObject.Find("item4").transform.localScale.x);
		Assert.Equal(1f, GameObject.Find("x4").transform.localScale.x);
		Assert.Equal(0f, GameObject.Find("item5").transform.localScale.x);

		// There is no Run between the click and the assert, so OK must load level 3 on the same
		// click.
		Play.Click(GameObject.Find("okbutton"));
		Assert.Equal(3, Application.loadedLevel);
	}

	/// <summary>
	/// Customer 1 leaves both items at zero, and customer 3 shows item4 at 0.5 and item5 at 0.7. x5
	/// follows item5: it is 1 when item5 shows and 0 otherwise.
	/// </summary>
	[Theory]
	[InlineData(1, 0f, 0f)]
	[InlineData(3, 0.5f, 0.7f)]
	public void OrderSizeFollowsTheCustomer(int customer, float item4, float item5)
	{
		menu_scene m = Order(customer);
		Assert.Equal(customer == 1, m.ch1.activeSelf);
		Assert.Equal(customer == 3, m.ch3.activeSelf);
		Assert.Equal(item4, GameObject.Find("item4").transform.localScale.x);
		Assert.Equal(item5, GameObject.Find("item5").transform.localScale.x);
		Assert.Equal(item5 == 0 ? 0f : 1f, GameObject.Find("x5").transform.localScale.x);
	}

	/// <summary>
	/// The ingredients carry DDrag and start in a row at y -3. Their x is -4 + 2i, so -4, -2, 0, 2
	/// and 4. The slot sprites item1 to item5 sit at the same x values at y 3.
	/// </summary>
	static collection Collecting()
	{
		AtLevel(3);
		GameObject scene = Play.Make("collection");
		collection c = scene.AddComponent<collection>();
		c.nextbtn = Play.Button("nextbtn", scene, "nextbtnaction", 4, -6).gameObject;
		Play.Button("backbtn1", scene, "backbtn1", -5, 4);
		Play.Add<AudioSource>("Clicksound");
		Play.Add<ParticleSystem>("starsparticles");
		string[] items = { "egg", "bowl", "bucket", "butter", "milk" };
		for (int i = 0; i < items.Length; i++)
		{
			Play.Sprite("item" + (i + 1), -4 + 2 * i, 3);
			Play.Make(items[i], -4 + 2 * i, -3, typeof(DDrag));
		}
		// One frame passes before the scene is returned, so every test starts after the scene has
		// had its first frame.
		Host.Frame();
		return c;
	}

	[Fact]
	public void CollectingPlacesEachIngredientAndThenOffersTheNextLevel()
	{
		collection c = Collecting();
		string[] items = { "egg", "bowl", "bucket", "butter", "milk" };
		// slots[i] is where items[i] belongs, and it is not the slot straight above it. For
		// example, egg starts under item1 at x -4 but belongs in item2.
		string[] slots = { "item2", "item5", "item4", "item1", "item3" };
		for (int i = 0; i < items.Length; i++)
		{
			GameObject item = GameObject.Find(items[i]);
			// A right drop removes the ingredient's DDrag, shrinks its slot to zero and adds one
			// to counter. After the i-th drop, counter is therefore i + 1.
			Play.Drag(item, GameObject.Find(slots[i]).transform.position);
			Assert.Null(item.GetComponent<DDrag>());
			Assert.Equal(0f, GameObject.Find(slots[i]).transform.localScale.x);
			Assert.Equal(i + 1, GameManager.Instance.counter);
		}
		// The egg ends at local x -2.8633, not at item2's x of -2. The scene sets the final place,
		// not the point where the egg was released.
		Assert.Equal(-2.863268f, GameObject.Find("egg").transform.localPosition.x, 4);
		Assert.True(GameObject.Find("Clicksound").GetComponent<AudioSource>().isPlaying);
		// Two seconds after the last drop, nextbtn has risen from y -6 to -1.92 and carries
		// ScaleBtnEffect12.
		Host.Run(2f);
		Assert.Equal(-1.92f, c.nextbtn.transform.position.y, 3);
		Assert.NotNull(c.nextbtn.GetComponent<ScaleBtnEffect12>());

		// Next shows one interstitial and loads level 4 on the same click.
		Play.Click(c.nextbtn);
		Assert.Single(InterstitialAd.shown);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void IngredientDroppedOutsideItsSlotGoesBackUncountedAndBackReturnsToTheOrder()
	{
		Collecting();
		GameObject egg = GameObject.Find("egg");
		// item1 is butter's slot, so dropping the egg there is wrong. The egg keeps DDrag, goes
		// back to its start x of -4 and counter stays 0.
		Play.Drag(egg, GameObject.Find("item1").transform.position);
		Assert.NotNull(egg.GetComponent<DDrag>());
		Assert.Equal(-4f, egg.transform.position.x);
		Assert.Equal(0, GameManager.Instance.counter);
		// Back goes to the order level 2 on the same click.
		Play.Click(GameObject.Find("backbtn1"));
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>
	/// Only btn1 starts enabled, so later buttons can only work once the scene enables them. The
	/// five tools wait in a column at x 9. The three layers start at zero scale, and mixer2 and
	/// nextbtn start inactive.
	/// </summary>
	static making_scene Batter()
	{
		AtLevel(4);
		GameObject scene = Play.Make("making_scene");
		making_scene m = scene.AddComponent<making_scene>();
		m.btn1 = Play.Button("btn1", scene, "btn1action", -4, -4).gameObject;
		m.btn2 = Play.Button("btn2", scene, "btn2action", -2, -4).gameObject;
		m.btn3 = Play.Button("btn3", scene, "btn3action", 0, -4).gameObject;
		m.btn4 = Play.Button("btn4", scene, "btn4action", 2, -4).gameObject;
		m.btn5 = Play.Button("btn5", scene, "btn5action", 4, -4).gameObject;
		foreach (GameObject b in new[] { m.btn2, m.btn3, m.btn4, m.btn5 })
			b.GetComponent<tk2dButton>().enabled = false;
		m.bowls = Play.Sprite("bowls", 9, 4).gameObject;
		m.butter = Play.Sprite("butter", 9, 3).gameObject;
		m.egg = Play.Sprite("egg", 9, 2).gameObject;
		m.egg.AddComponent<tk2dSpriteAnimator>();
		m.box = Play.Sprite("box", 9, 1).gameObject;
		m.water = Play.Sprite("bucket", 9, 0).gameObject;
		m.powder = Play.Sprite("powder").gameObject;
		m.layer1 = Play.Sprite("layer1").gameObject;
		m.layer2 = Play.Sprite("layer2").gameObject;
		m.layer3 = Play.Sprite("layer3").gameObject;
		foreach (GameObject layer in new[] { m.layer1, m.layer2, m.layer3 })
			layer.transform.localScale = Vector3.zero;
		m.mixer1 = Play.Sprite("mixer1").gameObject;
		m.mixer2 = Play.Sprite("mixer2").gameObject;
		m.mixer2.SetActive(false);
		m.nextbtn = Play.Button("nextbtn", scene, "nextbtnaction", 6, -6).gameObject;
		m.nextbtn.SetActive(false);
		Play.Sprite("baar", -9, 5);
		Play.Sprite("Rect", -4, 2);
		Play.Sprite("Arrow");
		Play.Sprite("Arrow1");
		// The egg's collider button starts disabled and is used only after the egg has been
		// brought over.
		Play.Button("collider", scene, "egganim", -6, -1).enabled = false;
		Play.Button("btn11", scene, "powerbtn", 6, -2);
		foreach (string sound in new[] { "Clicksound", "pouringsound", "pouringsound1", "starsound", "watersound", "mixersound" })
			Play.Add<AudioSource>(sound);
		foreach (string particles in new[] { "powderparticles", "powderparticles1", "starsparticles", "waterparticles" })
			Play.Add<ParticleSystem>(particles);
		Host.Run(1.7f);
		return m;
	}

	/// <summary>
	/// This is the step repeated for each tool: click its button, and after 1.7 s the tool is at x
	/// 2.98 with a DDrag. Dropping it on Rect must then remove the DDrag.
	/// </summary>
	static void Bring(GameObject button, GameObject tool)
	{
		Play.Click(button);
		Host.Run(1.7f);
		Assert.Equal(2.98f, tool.transform.position.x, 3);
		Assert.NotNull(tool.GetComponent<DDrag>());
		Play.Drag(tool, GameObject.Find("Rect").transform.position);
		Assert.Null(tool.GetComponent<DDrag>());
	}

	[Fact]
	public void BatterIsMadeToolByToolAndTheMixerRunsBeforeTheNextLevel()
	{
		making_scene m = Batter();
		Assert.NotNull(m.btn1.GetComponent<ScaleBtnEffect12>());
		// After the bowl, counting time from its drop: the powder particles play at 3 s, layer1 is
		// full and the powder is gone at 4 s, and by 8 s the bowl is back at x 9 and btn2 is
		// enabled.
		Bring(m.btn1, m.bowls);
		Host.Run(3f);
		Assert.True(GameObject.Find("powderparticles").GetComponent<ParticleSystem>().isPlaying);
		Host.Run(1f);
		Assert.Equal(1f, m.layer1.transform.localScale.x, 3);
		Assert.Equal(0f, m.powder.transform.localScale.x, 3);
		Host.Run(4f);
		Assert.Equal(9f, m.bowls.transform.position.x, 3);
		Assert.True(m.btn2.GetComponent<tk2dButton>().enabled);

		// 2.7 s after the butter is dropped it sits at y -0.98 and btn3 is on.
		Bring(m.btn2, m.butter);
		Host.Run(2.7f);
		Assert.Equal(-0.98f, m.butter.transform.position.y, 3);
		Assert.True(m.btn3.GetComponent<tk2dButton>().enabled);

		Bring(m.btn3, m.egg);
		// btn4 stays off after the egg is dropped. It is enabled only 2.3 s after the collider
		// click has started the egg's animator.
		Assert.False(m.btn4.GetComponent<tk2dButton>().enabled);
		Play.Click(GameObject.Find("collider"));
		Assert.True(m.egg.GetComponent<tk2dSpriteAnimator>().Playing);
		Host.Run(2.3f);
		Assert.True(m.btn4.GetComponent<tk2dButton>().enabled);

		Bring(m.btn4, m.box);
		// The box and then the water fill layer2 and layer3 after 7 s and 8 s. After the water,
		// the egg is gone, mixer2 is shown and Arrow1 is opaque.
		Host.Run(7f);
		Assert.Equal(1f, m.layer2.transform.localScale.x, 3);
		Assert.True(m.btn5.GetComponent<tk2dButton>().enabled);

		Bring(m.btn5, m.water);
		Host.Run(8f);
		Assert.Equal(1f, m.layer3.transform.localScale.x, 3);
		Assert.False(m.egg.activeSelf);
		Assert.True(m.mixer2.activeSelf);
		Assert.Equal(1f, Alpha(GameObject.Find("Arrow1")));

		// btn11 sends powerbtn. mixer2 has an iTween running at 1 s, and by 3.1 s the tween is
		// removed and nextbtn is shown.
		Play.Click(GameObject.Find("btn11"));
		Host.Run(1f);
		Assert.NotNull(m.mixer2.GetComponent<iTween>());
		Assert.False(m.nextbtn.activeSelf);
		Host.Run(2.1f);
		Assert.True(m.nextbtn.activeSelf);
		Assert.Null(m.mixer2.GetComponent<iTween>());

		Play.Click(m.nextbtn);
		Assert.Equal(5, Application.loadedLevel);
	}

	/// <summary>
	/// btn2 is still disabled, so its click leaves the butter at x 9.
	/// </summary>
	[Fact]
	public void BatterToolsWaitForTheirButtonsAndTheRect()
	{
		making_scene m = Batter();
		Play.Click(m.btn2);
		Host.Run(1.7f);
		Assert.Equal(9f, m.butter.transform.position.x);
		Play.Click(m.btn1);
		Host.Run(1.7f);
		// (0, -2) is away from Rect, so the bowl keeps its DDrag, returns to x 2.98 and layer1
		// never fills.
		Play.Drag(m.bowls, new Vector2(0, -2));
		Assert.NotNull(m.bowls.GetComponent<DDrag>());
		Assert.Equal(2.98f, m.bowls.transform.position.x, 3);
		Host.Run(2f);
		Assert.Equal(0f, m.layer1.transform.localScale.x);
	}

	[Fact]
	public void BurgerIsSaltedCutAndServedToTheFryingLevel()
	{
		AtLevel(5);
		GameObject scene = Play.Make("burgerscene");
		burgerscene b = scene.AddComponent<burgerscene>();
		b.nextbtn = Play.Button("nextbtn", scene, "nextbtnaction", 6, -6).gameObject;
		b.nextbtn.SetActive(false);
		GameObject burger = Play.Button("burger", scene, "burgeraction", -5, 3).gameObject;
		GameObject salt = Play.Button("salt", scene, "saltaction", 9, 2).gameObject;
		GameObject knife = Play.Button("knife", scene, "knifeaction", 9, -2).gameObject;
		// Play.Add's return value is the path component, so its pathName is set afterwards through
		// Find. Each path has two nodes, and the burger ends at (0, 0), the last node of "path".
		Play.Add<iTweenPath>("path").nodes.AddRange(new Vector3[] { new Vector3(-3, 4, 0), new Vector3(0, 0, 0) });
		iTweenPath path1 = Play.Add<iTweenPath>("path1");
		path1.pathName = "path1";
		path1.nodes.AddRange(new Vector3[] { new Vector3(2, 3, 0), new Vector3(1, 1, 0) });
		GameObject.Find("path").GetComponent<iTweenPath>().pathName = "path";
		Play.Sprite("Arrow");
		Play.Sprite("layers").transform.localScale = Vector3.zero;
		Play.Sprite("mixer");
		Play.Sprite("burger1", 0, 1);
		Play.Add<AudioSource>("mixersound");
		Play.Add<AudioSource>("watersound");
		Play.Add<ParticleSystem>("saltparticles");
		Host.Frame();

		// After the burger clicks, the times add up: the burger is at the origin at 1 s and the
		// salt has come in to x 3.23 at 3 s.
		Play.Click(burger);
		Play.Click(burger);
		Host.Run(1f);
		Assert.Equal(0f, burger.transform.position.x, 3);
		Assert.Equal(0f, burger.transform.position.y, 3);
		Host.Run(2f);
		Assert.Equal(3.23f, salt.transform.position.x, 3);
		// 2.1 s after the salt click it is at x 1, turned to 140 degrees and dropping particles. 2
		// s later the layers are full, and 2.5 s after that the salt is upright back at x 9 and
		// mixer has been destroyed.
		Play.Click(salt);
		Host.Run(2.1f);
		Assert.Equal(1f, salt.transform.position.x, 3);
		Assert.Equal(140f, salt.transform.localRotation.eulerAngles.z, 3);
		Assert.True(GameObject.Find("saltparticles").GetComponent<ParticleSystem>().isPlaying);
		Host.Run(2f);
		Assert.Equal(1f, GameObject.Find("layers").transform.localScale.x, 3);
		Host.Run(2.5f);
		Assert.Equal(0f, salt.transform.localRotation.eulerAngles.z);
		Assert.Equal(9f, salt.transform.position.x, 3);
		Assert.Null(GameObject.Find("mixer"));
		// The knife arrives at x 3.67 1.7 s after the salt leaves.
		Host.Run(1.7f);
		Assert.Equal(3.67f, knife.transform.position.x, 3);

		// 3.7 s after the knife click it has shrunk to zero and nextbtn is shown. 1.4 s later
		// burger1 has moved to local y -0.81.
		Play.Click(knife);
		Host.Run(3.7f);
		Assert.Equal(0f, knife.transform.localScale.x);
		Assert.True(b.nextbtn.activeSelf);
		Host.Run(1.4f);
		Assert.Equal(-0.81f, GameObject.Find("burger1").transform.localPosition.y, 3);

		// Next shows one interstitial and loads the frying level 6.
		Play.Click(b.nextbtn);
		Assert.Single(InterstitialAd.shown);
		Assert.Equal(6, Application.loadedLevel);
	}
}
