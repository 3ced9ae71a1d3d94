/*
 * Checks the menu-side scripts: scene changes that pass through a loading scene, and the timed
 * loader that picks a level from the saved cash-01 value. It also covers the main menu's entry
 * tweens and eye alpha, when the rate-us prompt shows, back-key handling in each scene, and
 * screenshot capture. Each test starts from Play.NewRun, adds the script under test, then steps
 * frames or time and checks the loaded level, active flags, alpha or logged lines.
 */
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static float Alpha(GameObject go) { return go.GetComponent<tk2dSprite>().color.a; }

	/// <summary>
	/// Ads are counted across both services, because the back-key test checks only the total shown.
	/// </summary>
	static int AdsShown() { return InterstitialAd.shown.Count + Chartboost.interstitialsShown; }

	[Fact]
	public void SceneChangesGoThroughTheLoadingScene()
	{
		Play.NewRun();
		// Each change lands on MASHInGameLoading first. The destination is checked only after a
		// MASHInGameLoading component has had a frame, so a new one is added after every hop.
		Play.Add<MainMenuHandler>("Handler").LoadAdsTestSceneWithLoadingScreen();
		Host.Frame();
		Assert.Equal("MASHInGameLoading", Application.loadedLevelName);
		Play.Add<MASHInGameLoading>("Loading");
		Host.Frame();
		Assert.Equal("AdsTestScene", Application.loadedLevelName);

		Play.Add<AdsTestSceneHandler>("Handler").BackButtonPressed();
		Host.Frame();
		Assert.Equal("MASHInGameLoading", Application.loadedLevelName);
		Play.Add<MASHInGameLoading>("Loading");
		Host.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ProgressLoadingAnimatesAndLoadsTheSavedStepAfterNineSeconds()
	{
		Play.NewRun();
		// With cash-01 at 30, the level is still 0 at about 8.9 s and is 4 by 9.1 s.
		PlayerPrefs.SetInt("cash-01", 30);
		tk2dSpriteAnimator bar = Play.Add<tk2dSpriteAnimator>("bar1");
		GameObject title = Play.Make("title", 0, 2);
		Play.Add<Loading>("Loading");

		Host.Frame();
		Assert.True(bar.Playing);
		Assert.NotNull(title.GetComponent<DownArrowEffect>());
		Host.Run(0.5f);
		// The title starts at y 2 and is below 1.6 after 0.5 s, then above 1.9 after 1.0 s.
		Assert.True(title.transform.position.y < 1.6f);
		Host.Run(0.5f);
		Assert.True(title.transform.position.y > 1.9f);

		Host.Run(7.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(4, Application.loadedLevel);
	}

	/// <summary>
	/// 100 loads level 10, while 35 and a missing key leave level 0 and log no "Loaded level" line.
	/// </summary>
	[Theory]
	[InlineData(100, 10)]
	[InlineData(35, 0)]
	[InlineData(null, 0)]
	public void ProgressLoadingLoadsOnlyExactSteps(int? cash, int level)
	{
		Play.NewRun();
		if (cash != null)
			PlayerPrefs.SetInt("cash-01", cash.Value);
		Play.Add<tk2dSpriteAnimator>("bar1");
		Play.Make("title");
		Play.Add<Loading>("Loading");
		Host.Run(9.2f);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(level != 0, Host.Log.Exists(l => l.StartsWith("Loaded level")));
	}

	[Fact]
	public void MainMenuTweensInBlinksOnLandingAndPlayLoadsLevelOne()
	{
		Play.NewRun();
		Play.Add<AdInitializer>("Ads");
		Host.Frame();
		// The banner is hidden first, so the visible flag after the next frame shows that
		// Main_Menu turned it on.
		AdInitializer.HideBannerView();
		GameObject menu = Play.Make("Menu");
		Main_Menu m = menu.AddComponent<Main_Menu>();
		m.title = Play.Sprite("title", 0, 3).gameObject;
		m.title.transform.localScale = Vector3.zero;
		m.ch = Play.Sprite("ch", -9, -0.8f).gameObject;
		m.closeyes = Play.Sprite("closeyes").gameObject;
		m.closeyes1 = Play.Sprite("closeyes1").gameObject;
		m.cloud = Play.Sprite("cloud", -9, 4).gameObject;
		m.playbtn = Play.Button("playbtn", menu, "playbtnaction", 3, -5).gameObject;

		Host.Frame();
		Assert.True(AdInitializer.bannerView.visible);
		// At 1.9 s the title is at full scale, ch has moved from x -9 to -3.22 and playbtn from y
		// -5 to -0.52. closeyes is opaque at 1.9 s, clear at 2.3 s, opaque at 3.2 s and clear
		// again at 3.5 s.
		Host.Run(1.9f);
		Assert.Equal(1f, m.title.transform.localScale.x, 3);
		Assert.Equal(-3.22f, m.ch.transform.position.x, 3);
		Assert.Equal(-0.52f, m.playbtn.transform.position.y, 3);
		Assert.Equal(1f, Alpha(m.closeyes));
		Host.Run(0.4f);
		Assert.Equal(0f, Alpha(m.closeyes));
		Assert.Equal(0f, Alpha(m.closeyes1));
		Host.Run(0.9f);
		Assert.Equal(1f, Alpha(m.closeyes));
		Host.Run(0.3f);
		Assert.Equal(0f, Alpha(m.closeyes));

		// Play loads level 1 between 1.1 s and 1.3 s after the click.
		Play.Click(m.playbtn);
		Host.Run(1.1f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RateUsShowsOnTheSecondVisitAndEveryThirdAfter()
	{
		// Each pass reloads MainMenu and counts as one visit. The prompt shows on visits 2 and 4
		// out of six and again on the seventh, checked below.
		Play.NewRun();
		bool[] shown = new bool[6];
		for (int visit = 0; visit < shown.Length; visit++)
		{
			GameObject dialogue = Play.Make("RateUsDialogue");
			Play.Add<MainMenuButtons>("Buttons");
			Host.Frame();
			shown[visit] = dialogue.activeSelf;
			Application.LoadLevel("MainMenu");
			Host.Frame();
		}
		Assert.Equal(new[] { false, true, false, true, false, false }, shown);

		GameObject rateUs = Play.Make("RateUsDialogue");
		MainMenuButtons buttons = Play.Add<MainMenuButtons>("Buttons");
		Host.Frame();
		Assert.True(rateUs.activeSelf);
		buttons.CloseRateUs();
		Assert.False(rateUs.activeSelf);
	}

	[Fact]
	public void BackKeyLeavesSelectionAndGameplayButNotTheMainMenu()
	{
		Play.NewRun();
		Play.Add<AdInitializer>("Ads");
		Host.Frame();
		AdInitializer.HideBannerView();
		// The selection handler shows the banner. Escape goes to MainMenu and shows one ad.
		Play.Add<SelectionScreenBackHandler>("Back");
		Host.Frame();
		Assert.True(AdInitializer.bannerView.visible);
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, AdsShown());

		Play.Add<AdInitializer>("Ads");
		// The gameplay handler hides the banner, and Escape goes to LevelSelection with a second
		// ad.
		Play.Add<GamePlaySceneBackHandler>("Back");
		Host.Frame();
		Assert.False(AdInitializer.bannerView.visible);
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.Equal(2, AdsShown());

		// On the main menu, Escape logs "mainmenu Back" but the loaded level does not change, even
		// after two frames.
		Play.Add<MainMenuBackHandler>("Back");
		Host.Frame();
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Host.Frame();
		Assert.Contains("mainmenu Back", Host.Log);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenshotHidesTheButtonsUntilTheyAreEnabled()
	{
		Play.NewRun();
		GameObject buttons = Play.Make("buttons");
		CaptureScrn capture = Play.Add<CaptureScrn>("Capture");
		Host.Frame();
		string file = Path.Combine(Application.persistentDataPath, "screenshot.png");

		// Capture hides the buttons and writes screenshot.png under persistentDataPath. The
		// buttons stay hidden after 1 s until enableButtons is called.
		capture.CaptureButtonUp();
		Assert.False(buttons.activeSelf);
		Assert.True(File.Exists(file));
		Host.Run(1f);
		Assert.False(buttons.activeSelf);
		capture.enableButtons();
		Assert.True(buttons.activeSelf);

		// The static Instance reaches the same capture and hides the buttons again.
		CaptureScrn.Instance.CaptureButtonUp();
		Assert.False(buttons.activeSelf);
	}
}
