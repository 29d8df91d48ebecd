/*
 * Declares what an ad listener must implement to fire notifications for a load or failed load, for
 * opening and closing, and for leaving the application.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    // Internal listener interface.
    internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
