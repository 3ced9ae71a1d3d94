// Stand-in for the Chartboost ads plug-in: plain, with no network. It keeps what was cached and
// shown for the host to read; the player dismisses each interstitial that is shown.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didClickInterstitial;

		public static HashSet<CBLocation> cachedInterstitials = new HashSet<CBLocation>();
		public static int interstitialsShown, moreAppsShown;

		public static void cacheInterstitial(CBLocation location) { cachedInterstitials.Add(location); }

		public static bool hasInterstitial(CBLocation location) { return cachedInterstitials.Contains(location); }

		/// <summary>
		/// Shows a cached interstitial, which the player then dismisses.
		/// </summary>
		public static void showInterstitial(CBLocation location)
		{
			if (!cachedInterstitials.Remove(location))
				return;
			interstitialsShown++;
			if (didDismissInterstitial != null)
				didDismissInterstitial(location);
		}

		public static void cacheMoreApps(CBLocation location) { }

		public static void showMoreApps(CBLocation location) { moreAppsShown++; }

		public static void cacheInPlay(CBLocation location) { }
	}
}
