/*
 * Runs the ad scripts end to end. A PostURL object fetches an interstitial id from a local
 * one-request server while the main menu loads, and AdInitializer's banner, interstitials,
 * Chartboost fallback, event ads and menu links are then checked through counters and lists that
 * the ad classes keep. Each test starts with Play.NewRun. For the length of its using block, the
 * server takes over HttpClient.DefaultProxy so the scripts' web request reaches it, and Dispose
 * puts the old proxy back.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdTests
{
	/// <summary>
	/// A one-request HTTP server on 127.0.0.1 that the proxy setting points every request at, so
	/// the host name written in PostURL is never called. It answers with body and keeps what it got.
	/// </summary>
	sealed class AdsServer : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port, which is read back when the proxy is set.
		/// </summary>
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		/// <summary>
		/// DefaultProxy is process-wide, so the old value is kept here for Dispose to restore.
		/// </summary>
		readonly IWebProxy proxy = HttpClient.DefaultProxy;
		public Task<string> Request;

		public AdsServer(string body)
		{
			listener.Start();
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			// With a null body the listener stops right after the proxy points at its port, so the
			// request cannot connect and Request stays null; this stands for an unreachable
			// server.
			if (body == null)
				listener.Stop();
			else
				Request = Task.Run(() => Answer(body));
		}

		string Answer(string body)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			{
				StringBuilder request = new StringBuilder();
				byte[] buffer = new byte[4096];
				while (true)
				{
					request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
					string text = request.ToString();
					int end = text.IndexOf("\r\n\r\n");
					int length = text.IndexOf("Content-Length: ", StringComparison.OrdinalIgnoreCase);
					// Reading ends once the headers and the whole body are in. The number after
					// "Content-Length: " (16 characters) runs up to the next carriage return: for
					// "Content-Length: 12" the loop stops when the text holds at least end + 4 +
					// 12 characters.
					if (end > 0 && length > 0 && text.Length >= end + 4 + int.Parse(text.Substring(length + 16, text.IndexOf('\r', length) - length - 16)))
						break;
				}
				// body.Length counts characters, which equals the byte count only for ASCII
				// bodies; an empty body gives Content-Length 0.
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
				stream.Write(answer, 0, answer.Length);
				return request.ToString();
			}
		}

		public void Dispose()
		{
			listener.Stop();
			HttpClient.DefaultProxy = proxy;
		}
	}

	static void RunUntilLoaded(string level)
	{
		// At most 1000 frames with 5 ms sleeps between them give the background request time to
		// finish. The loop stops early once the level has loaded.
		for (int i = 0; i < 1000 && Application.loadedLevelName != level; i++)
		{
			Host.Frame();
			Thread.Sleep(5);
		}
	}

	static GameObject Ads()
	{
		GameObject ads = Play.Make("Ads", 0, 0, typeof(AdInitializer));
		Host.Frame();
		return ads;
	}

	[Fact]
	public void AdsIdFromTheServerIsUsedForTheNextInterstitial()
	{
		Play.NewRun();
		using (AdsServer server = new AdsServer("{\"full\":\"ca-app-served\"}"))
		{
			Play.Add<PostURL>("Post");
			RunUntilLoaded("MainMenuScene");
			Assert.Equal("MainMenuScene", Application.loadedLevelName);
			Assert.Equal("ca-app-served", PostURL.DynamicInterstitialId);
			// Result blocks until the server has answered.
			string request = server.Request.Result;
			Assert.StartsWith("POST http://ads.example/", request);
			Assert.EndsWith("app=" + Application.productName, request);
		}
		Ads();
		AdInitializer.ShowAdmobInterstitial();
		Assert.Equal(new[] { "ca-app-served" }, InterstitialAd.shown);
	}

	[Theory]
	[InlineData(null)]
	[InlineData("")]
	public void UnreachableOrEmptyAdsServerKeepsTheLocalIdAndStillLoads(string body)
	{
		Play.NewRun();
		using (new AdsServer(body))
		{
			Play.Add<PostURL>("Post");
			RunUntilLoaded("MainMenuScene");
		}
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		// Both cases, no server (null) and an empty answer (""), leave DynamicInterstitialId null.
		// The interstitial then uses the id from MASHSettings.
		Assert.Null(PostURL.DynamicInterstitialId);
		Ads();
		AdInitializer.ShowAdmobInterstitial();
		Assert.Equal(new[] { MASHSettings.getAD_UNIT_ID_INTERSTETIAL_ANDROID() }, InterstitialAd.shown);
	}

	[Fact]
	public void BannerIsMadeOncePerRunAndHidesAndShows()
	{
		Play.NewRun();
		Ads();
		BannerView banner = AdInitializer.bannerView;
		Assert.Equal(MASHSettings.getAD_UNIT_ID_ANDROID(), banner.adUnitId);
		Ads();
		// A second AdInitializer object must reuse the first banner, and "Initializing Ads" must
		// be logged only once.
		Assert.Same(banner, AdInitializer.bannerView);
		Assert.Single(Host.Log.FindAll(l => l == "Initializing Ads"));
		AdInitializer.HideBannerView();
		Assert.False(banner.visible);
		AdInitializer.ShowBannerView();
		Assert.True(banner.visible);
	}

	[Fact]
	public void FailedInterstitialFallsBackToChartboostWhichCachesAgain()
	{
		Play.NewRun();
		Ads();
		InterstitialAd.failNextLoad = true;
		AdInitializer.ShowAdmobInterstitial();
		Assert.Empty(InterstitialAd.shown);
		Assert.Equal(1, Chartboost.interstitialsShown);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));

		// With the cache cleared, a second failure shows no Chartboost ad (the count stays 1), yet
		// the cache is filled again.
		Chartboost.cachedInterstitials.Clear();
		InterstitialAd.failNextLoad = true;
		AdInitializer.ShowAdmobInterstitial();
		Assert.Equal(1, Chartboost.interstitialsShown);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
	}

	[Fact]
	public void EventAdsAlternateAdMobThenChartboostEachOnItsOwnKey()
	{
		Play.NewRun();
		Ads();
		Action[] events = { AdInitializer.ShowGamePlayStartAdd, AdInitializer.ShowGamePausedAdd,
			AdInitializer.ShowGameCompleteScreenAdd, AdInitializer.ShowGameFaillScreenAdd };
		foreach (Action show in events)
		{
			show();
			Assert.Equal(0, Chartboost.interstitialsShown);
		}
		// The first pass through the four events shows only AdMob ads. The second pass shows one
		// Chartboost ad per event, and a third game-start call is AdMob again, so each event
		// alternates on its own.
		Assert.Equal(4, InterstitialAd.shown.Count);
		for (int i = 0; i < events.Length; i++)
		{
			events[i]();
			Assert.Equal(i + 1, Chartboost.interstitialsShown);
		}
		events[0]();
		Assert.Equal(5, InterstitialAd.shown.Count);
		Assert.Equal(1, PlayerPrefs.GetInt("AdsGameStartEvenOdd"));
	}

	[Fact]
	public void RandomInterstitialShowsOneAdAndMoreAppsShowsChartboosts()
	{
		Play.NewRun();
		Ads();
		AdInitializer.ShowRandomInterstitial();
		// Exactly one of the two networks shows an ad.
		Assert.Equal(1, InterstitialAd.shown.Count + Chartboost.interstitialsShown);
		AdInitializer.ShowCBMoreApps();
		Assert.Equal(1, Chartboost.moreAppsShown);
	}

	[Fact]
	public void MenuLinksOpenTheBrandsPagesAndTheStorePage()
	{
		Play.NewRun();
		Play.Camera();
		Ads();
		GameObject menu = Play.Make("Menu", 0, 0, typeof(MainMenuButtons));
		string[] messages = { "MoreAppsButtonClick", "FBButtonClick", "TwitterButtonClick", "GPlusButtonClick", "RateUsButtonClick", "MoreAppsCBButtonClick" };
		for (int i = 0; i < messages.Length; i++)
			Play.Click(Play.Button(messages[i], menu, messages[i], 2 * i, 3).gameObject);

		// The URLs come in click order. There are six clicks but five URLs, because
		// MoreAppsCBButtonClick opens none and shows Chartboost's more-apps page instead.
		Assert.Equal(new[] {
			AdInitializer.MORE_APPS_URL_MASH,
			"https://www.facebook.com/samplestudio/",
			"https://twitter.com/samplestudio",
			"https://plus.google.com/u/0/100000000000000000000",
			"https://play.google.com/store/apps/details?id=" + MASHSettings.getANDROID_PACKAGE() }, Host.OpenedURLs);
		Assert.Equal(1, Chartboost.moreAppsShown);
	}
}
