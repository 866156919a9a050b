namespace GoogleMobileAds.Common
{
    // The client which the MobileAd uses for communication with the Google
    // Mobile Ads SDK (iOS/Android).
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the app id, not an ad unit id.
        /// </summary>
        void Initialize(string appId);
    }
}
