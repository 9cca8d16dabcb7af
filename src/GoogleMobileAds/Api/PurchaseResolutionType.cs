/*
 * Purchase outcomes, numbered zero to three, passed to ICustomInAppPurchase.RecordResolution.
 */
namespace GoogleMobileAds.Api
{
    // Purchase resolution types.
    public enum PurchaseResolutionType
    {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    };
}
