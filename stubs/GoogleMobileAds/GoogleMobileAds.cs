// Stand-in for the Google Mobile Ads (AdMob) plug-in: plain, with no network. Banners keep their
// visible state; interstitials fill unless the host made the next request fail, and the player
// closes each one that is shown.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class BannerView
	{
		public readonly string adUnitId;
		public readonly AdSize size;
		public readonly AdPosition position;
		public bool visible { get; private set; }

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { }
		public void Show() { visible = true; }
		public void Hide() { visible = false; }
	}

	public class InterstitialAd
	{
		/// <summary>
		/// Set by the host: the next load finds no ad.
		/// </summary>
		public static bool failNextLoad;
		/// <summary>
		/// The unit id of each interstitial shown, in order.
		/// </summary>
		public static List<string> shown = new List<string>();

		string adUnitId;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			if (failNextLoad)
			{
				failNextLoad = false;
				if (AdFailedToLoad != null)
					AdFailedToLoad(this, new AdFailedToLoadEventArgs());
			}
			else if (AdLoaded != null)
				AdLoaded(this, EventArgs.Empty);
		}

		public void Show()
		{
			shown.Add(adUnitId);
			if (AdClosed != null)
				AdClosed(this, EventArgs.Empty);
		}

		public void Destroy() { }
	}
}
