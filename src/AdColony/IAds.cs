/*
 * Contract for an ad service: configure it with an app id, options and zone ids, then request
 * interstitials per zone, query zones, options and user id, and send messages or purchase records.
 */
namespace AdColony
{
	public interface IAds {
		void Configure (string appId, AppOptions options, params string[] zoneIds);
		string GetSDKVersion ();
		void RequestInterstitialAd (string zoneId, AdOptions adOptions);
		Zone GetZone (string zoneId);
		string GetUserID ();
		void SetAppOptions (AppOptions options);
		AppOptions GetAppOptions ();
		void SendCustomMessage (string type, string content);
		void LogInAppPurchase (string transactionId, string productId, int purchasePriceMicro, string currencyCode);
		#region Legacy
		void ShowAd (InterstitialAd ad);
		void CancelAd (InterstitialAd ad);
		void DestroyAd (string id);
		#endregion
	}
}
