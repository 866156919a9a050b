/*
 * Platform side of a custom native template ad: assets are read by key as text or image bytes, and
 * clicks and impressions are reported.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;

// Native ad formats mapper
namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
