// Stand-in for the Google Mobile Ads plug-in (AdMob, an ad service): a requested ad loads at once as a
// blank ad, and showing an interstitial uses it up; each step is printed as `ad: ...`.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize {
		public static AdSize SmartBanner = new AdSize();
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) {
			loaded = true;
			Debug.Log("ad: admob interstitial loaded");
		}

		public bool IsLoaded() { return loaded; }

		public void Show() {
			if (loaded) Debug.Log("ad: admob interstitial shown");
			loaded = false;
		}
	}

	public class BannerView {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request) { Debug.Log("ad: admob banner shown"); }
		public void Hide() { Debug.Log("ad: admob banner hidden"); }
	}
}
