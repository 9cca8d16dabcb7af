namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    // Interface to a custom native ad.
    internal interface ICustomNativeTemplateClient
    {
        // Returns the ID of the Google Mobile Ads API custom template ad used to
        // instantiate the class.
        string GetTemplateId();

        // Returns the asset with the given key if the asset is an image, or null
        // if the asset is a string or if no asset exists with the given key.
        byte[] GetImageByteArray(string key);

        // Returns List of the strings of all the available asset keys.
        List<string> GetAvailableAssetNames();

        // Returns the string asset for the specified asset key, or null if no asset
        // exists with the given key or if the asset is an image.
        string GetText(string key);

        // Records an impression on the underlying native ad.
        void RecordImpression();

        // Performs a click on the underlying native ad.
        void PerformClick(string assetName);
    }
}
