namespace GoogleMobileAds.Api
{
    // Custom implementation of purchase processor.
    public interface ICustomInAppPurchaseProcessor
    {
        // Called with a completed in-app-purchase.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
