using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The ads and the store pages of both scenes. Each scene holds its own, on the object named
/// "AdsInappManager"; the ad unit ids and the addresses are set in the scene.
/// </summary>
public class AdsInappManager : MonoBehaviour {

    public string interstitialAdUnitId;
    public string bannerAdUnitId;
    public string moreAppsURL;
    public string privacyPolicyURL;
    public string rateUsURL;
    IInterstitialClient interstitial;

    void Start()
    {
        // One interstitial client for the scene; the first ad is requested at once.
        interstitial = new StandInAdClient();
        interstitial.CreateInterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    public void showInterstitialAd()
    {
        // A shown ad is used up, so the next one is requested straight away.
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }

    public void showBannerAd()
    {
        IBannerClient banner = new StandInAdClient();
        banner.CreateBannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest());
        banner.ShowBannerView();
    }

    public void showMoreApps()
    {
        Application.OpenURL(moreAppsURL);
    }

    public void ShowPrivacyPolicy()
    {
        Application.OpenURL(privacyPolicyURL);
    }

    public void showRateUs()
    {
        Application.OpenURL(rateUsURL);
    }
}
