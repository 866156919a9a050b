using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // The client which the BannerView uses for communication with the Google
    // Mobile Ads SDK (iOS/Android).
    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Placement is given either as a fixed AdPosition or as x, y coordinates.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void CreateBannerView(string adUnitId,AdSize adSize, int x, int y);

        /// <summary>
        /// Returns nothing. Callers learn the outcome from OnAdLoaded or OnAdFailedToLoad.
        /// </summary>
        void LoadAd(AdRequest request);

        void ShowBannerView();

        /// <summary>
        /// Hiding is separate from DestroyBannerView, which is the release call.
        /// </summary>
        void HideBannerView();

        void DestroyBannerView();
    }
}
