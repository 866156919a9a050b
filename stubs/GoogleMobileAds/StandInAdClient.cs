// Stands in for the Google Mobile Ads SDK: one ad client for the interstitial and the banner,
// answering as the ad network would (a requested ad is loaded at once), with no network involved.
// It writes a line for each ad shown, hidden or destroyed.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class StandInAdClient : IInterstitialClient, IBannerClient
    {
        string ad;
        bool loaded;

        // The game listens to none of the ad events.
        public event EventHandler<EventArgs> OnAdLoaded { add { } remove { } }
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }
        public event EventHandler<EventArgs> OnAdOpening { add { } remove { } }
        public event EventHandler<EventArgs> OnAdClosed { add { } remove { } }
        public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

        public void CreateInterstitialAd(string adUnitId) => ad = $"interstitial {adUnitId}";

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) =>
            ad = $"banner {adUnitId} at {position}";

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y) =>
            ad = $"banner {adUnitId} at ({x}, {y})";

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        /// <summary>An interstitial is used up once it has been shown.</summary>
        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Show();
        }

        public void ShowBannerView()
        {
            if (loaded)
                Show();
        }

        void Show() => Console.WriteLine($"Ad shown: {ad}");

        public void HideBannerView() => Console.WriteLine($"Ad hidden: {ad}");

        public void DestroyInterstitial() => Destroy();

        public void DestroyBannerView() => Destroy();

        void Destroy()
        {
            loaded = false;
            Console.WriteLine($"Ad destroyed: {ad}");
        }
    }
}
