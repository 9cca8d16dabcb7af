namespace GoogleMobileAds.Api
{
    // A custom in-app purchase interface.
    public interface ICustomInAppPurchase
    {
        // Gets identifier of the purchased product.
        string ProductId { get; }

        // Returns human readable resolution of the purchase.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
