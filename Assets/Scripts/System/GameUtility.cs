/*
 * Holds global ad, rating and update settings as mutable statics and owns the AdMob interstitial
 * and banner objects. The static constructor requests an interstitial the first time any member is
 * used, and ShowRateApp stays true until SaveData records a rating.
 */
using GoogleMobileAds.Api;

public static class GameUtility {

	public static bool ShowMoreApps = true;
	public static bool ShowLaunchCB = true;
	public static bool ShowLaunchAdmob = true;
	public static bool ShowExitCB = true;
	public static bool ShowExitAdmob = true;
	public static bool ShowLoseAdmobAD = true;
	public static bool CloseLeaderBoard = false;

	public static int RequestAdTime = 0;
	public static int ShowAdInterval = 3;
	public static int AdmobPercent = 50;

	public static int AppStoreVersion = SaveData.GAME_VERSION;
	public static bool MustUpdate = false;
	public static string UpdateLink = "https://play.google.com/store/apps/details?id=com.lanvavik.yetigp";
	public static bool hasShowUpdatePanel = false;

	public static InterstitialAd interstitial;
	static BannerView bannerView;

	/// <summary>
	/// Runs once per load, before the first access to any member, so interstitial is already
	/// assigned when it is first read.
	/// </summary>
	static GameUtility() {
		RequestInterstitial();
	}

	public static bool ShowRateApp {
		get { return !SaveData.HasRated; }
	}

	public static void RequestInterstitial() {
		// Each call replaces the previous interstitial object with a newly loaded one.
		interstitial = new InterstitialAd("yeti-interstitial");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void RequestAdmobBanner() {
		bannerView = new BannerView("yeti-banner", AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Does nothing until RequestAdmobBanner has created a banner.
	/// </summary>
	public static void HideBanner() {
		if(bannerView != null) {
			bannerView.Hide();
		}
	}
}
