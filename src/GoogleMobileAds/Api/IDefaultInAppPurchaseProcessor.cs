namespace GoogleMobileAds.Api
{
    // Default implementation of processor.
    public interface IDefaultInAppPurchaseProcessor
    {
        // Process completed in-app purchase.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Check in-app purchase validity.
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Read-only; each implementation supplies its own Android public key.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
