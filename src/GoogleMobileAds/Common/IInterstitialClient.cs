using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // The client which the Interstitial uses for communication with the Google
    // Mobile Ads SDK (iOS/Android).
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Takes an ad unit id, unlike IMobileAdsClient.Initialize, which takes the app id.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers check this before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        /// <summary>
        /// Release call for the interstitial created by CreateInterstitialAd.
        /// </summary>
        void DestroyInterstitial();
    }
}
