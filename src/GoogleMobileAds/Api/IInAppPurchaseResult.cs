namespace GoogleMobileAds.Api
{
    // House view for in app purchase.
    public interface IInAppPurchaseResult
    {
        // Gets product identifier to be finished.
        string ProductId { get; }

        // Finish purchase.
        void FinishPurchase();
    }
}
