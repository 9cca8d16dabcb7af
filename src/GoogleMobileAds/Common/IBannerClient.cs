namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // Interface for a BannerView.
    internal interface IBannerClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad is shown.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when an ad was clicked and the user left the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an instance of the BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Start loading an ad.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Hides the BannerView from the screen.
        void HideBannerView();

        // Destroy the banner ad.
        void DestroyBannerView();
    }
}
