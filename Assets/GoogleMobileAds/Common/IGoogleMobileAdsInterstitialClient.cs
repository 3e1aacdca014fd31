using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Unlike the banner client there is no hide call; IsLoaded lets callers check before
    /// ShowInterstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad with the specified ad unit Id.
        void CreateInterstitialAd(string adUnitId);

        // Load the ad with the specified request.
        void LoadAd(AdRequest request);

        // Returns whether or not the ad has loaded.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Destroy the interstitial ad.
        void DestroyInterstitial();
    }
}
