namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.iOS;

    // Describes which native ad types should be supported by an AdLoader.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member is zero, so the default value is CustomTemplate.
        /// </summary>
        CustomTemplate = 0
    }
}
