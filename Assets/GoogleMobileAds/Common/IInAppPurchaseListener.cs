namespace GoogleMobileAds.Common
{

// The client interface for handling In App Purchase notifications.
internal interface IInAppPurchaseListener
{
    // Notifies when an In App Purchase occurs.
    void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);

    // Client implemented method that determines the result of an In App Purchase algorithm.
    bool FireIsValidPurchase(string sku);
}
}
