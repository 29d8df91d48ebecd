namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Interface for banner client functionality.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner with the specified adUnitId, adSize, and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner request.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen.
        void ShowBannerView();

        // Hides the ad from the screen.
        void HideBannerView();

        // Destroys the ad.
        void DestroyBannerView();
    }
}
