using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Position is set once at creation; no member here moves the banner afterwards.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view with the specified ad unit ID, size and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load the ad with the specified request.
        void LoadAd(AdRequest request);

        // Show the banner view on the screen.
        void ShowBannerView();

        // Hide the banner view.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
