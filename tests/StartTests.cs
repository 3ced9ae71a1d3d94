/*
 * Checks the start scene: once an ad initializer and the start loader are added, no level has
 * loaded after 1.15 seconds, MainMenu has loaded by 1.25 seconds, and a top smart banner is
 * showing.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartLoadsMainMenuAfterTheAnimationWithOneBannerShown()
	{
		Play.NewRun();
		Play.Add<AdInitializer>("Ads");
		Play.Add<MASHStartLoading>("StartLoading");

		Host.Run(1.15f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.1f);

		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("Initializing Ads", Host.Log);
		Assert.Equal(AdSize.SmartBanner, AdInitializer.bannerView.size);
		Assert.Equal(AdPosition.Top, AdInitializer.bannerView.position);
		Assert.True(AdInitializer.bannerView.visible);
	}
}
