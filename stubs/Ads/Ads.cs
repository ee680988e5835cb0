// Stand-ins for the ad SDKs (AdMob, Unity Ads, Heyzap, StartApp, Vungle; not the SDKs themselves): ad services are
// not rebuilt. Each call that would show or hide an ad prints one line saying so. An ad is ready once loaded or
// fetched and until it is shown; a rewarded video that is shown completes at once.
using System;
using System.Collections.Generic;

namespace admob
{
	public enum AdSize
	{
		Banner,
		MediumRectangle,
	}

	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		MIDDLE_CENTER,
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();
		bool interstitialLoaded;

		public static Admob Instance() { return instance; }

		public void initAdmob(string bannerID, string interstitialID) { }
		public void loadInterstitial() { interstitialLoaded = true; }
		public bool isInterstitialReady() { return interstitialLoaded; }

		public void showInterstitial()
		{
			interstitialLoaded = false;
			Console.WriteLine("Ad: AdMob interstitial shown");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			Console.WriteLine("Ad: AdMob banner " + instanceName + " shown, " + size + " at " + position);
		}

		public void removeBanner(string instanceName)
		{
			Console.WriteLine("Ad: AdMob banner " + instanceName + " hidden");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId) { initialized = true; }
		/// <summary>
		/// Ready as soon as Initialize has run, in this stub; Unity Ads reports ready only once an
		/// ad has loaded.
		/// </summary>
		public static bool IsReady() { return initialized; }

		public static void Show()
		{
			Console.WriteLine("Ad: Unity Ads video shown");
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Ad: Unity Ads " + zoneId + " shown");
			// The callback runs at once with Finished in this stub; Unity Ads calls it only when
			// the player has finished, skipped, or failed to see the ad.
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		static bool available;

		public static void Fetch() { available = true; }
		public static bool IsAvailable() { return available; }

		public static void Show()
		{
			available = false;
			Console.WriteLine("Ad: Heyzap interstitial shown");
		}
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);
		static AdDisplayListener listener;
		static bool available;

		public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
		public static bool isAvailable() { return available; }

		public static void fetch()
		{
			available = true;
			listener?.Invoke("available", "");
		}

		public static void show()
		{
			available = false;
			Console.WriteLine("Ad: Heyzap rewarded video shown");
			listener?.Invoke("incentivized_result_complete", "");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() { }
		public static void loadAd() { }
		public static void showAd() { Console.WriteLine("Ad: StartApp interstitial shown"); }
		public static void showSplash() { Console.WriteLine("Ad: StartApp splash shown"); }
	}
}

public static class Vungle
{
	static readonly HashSet<string> loaded = new HashSet<string>();

	public static void init(string appId, string[] placements) { }
	public static void loadAd(string placementId) { loaded.Add(placementId ?? ""); }
	public static bool isAdvertAvailable(string placementId) { return loaded.Contains(placementId ?? ""); }

	public static void playAd(string placementId)
	{
		loaded.Remove(placementId ?? "");
		Console.WriteLine("Ad: Vungle " + placementId + " shown");
	}
}
