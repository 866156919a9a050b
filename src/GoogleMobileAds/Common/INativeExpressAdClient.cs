/*
 * Platform side of a native express ad view: create it, load requests into it, show, hide or
 * destroy it, and receive results through the five lifecycle events.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // The client which the NativeExpressAdView uses for communication with the Google
    // Mobile Ads SDK (iOS/Android).
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Places the view at a screen anchor; the overload below takes explicit x and y
        /// coordinates instead.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
