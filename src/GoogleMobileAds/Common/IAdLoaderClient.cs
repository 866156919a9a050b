using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // The client which the AdLoader uses for communication with the Google Mobile
    // Ads SDK. (iOS/Android)
    public interface IAdLoaderClient
    {
        /// <summary>
        /// LoadAd returns nothing, so a load's result is reported only through these events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
