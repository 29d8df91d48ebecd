namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Interface for interstitial client functionality.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Makes a request for an interstitial ad.
        void LoadAd(AdRequest request);

        // Returns true if the interstitial has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
