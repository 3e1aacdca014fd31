// Stand-in for the Chartboost SDK (an ad service): a cached interstitial is a blank ad that showing uses up;
// each step is printed as `ad: ...`.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static CBLocation Default = new CBLocation();
	}

	public static class Chartboost {
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) {
			cached.Add(location);
			Debug.Log("ad: chartboost interstitial cached");
		}

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void showInterstitial(CBLocation location) {
			if (cached.Remove(location)) Debug.Log("ad: chartboost interstitial shown");
		}

		public static void showMoreApps(CBLocation location) { Debug.Log("ad: chartboost more apps"); }
	}
}
