namespace GoogleMobileAds.Api
{

// Handler for In App Purchase at the Unity level.
public interface IInAppPurchaseHandler
{
    // Called by an ad when the user has performed an intent to In App Purchase.
    void OnInAppPurchaseFinished(IInAppPurchaseResult result);

    // Defines whether an ad Purchase resulted in a valid purchase.
    bool IsValidPurchase(string sku);

    // Public key used to verify In App Billing.
    string AndroidPublicKey { get; }
}
}
