/*
 * Interstitial ad client operations: create from a unit id, load a request, check IsLoaded, then
 * show or destroy it.
 */
namespace GoogleMobileAds.Common
{
using GoogleMobileAds.Api;

internal interface IGoogleMobileAdsInterstitialClient
{
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();

    /// <summary>
    /// Registers the purchase listener together with the Android billing public key.
    /// </summary>
    void SetInAppPurchaseParams(
        IInAppPurchaseListener listener,
        string androidPublicKey);
}
}
