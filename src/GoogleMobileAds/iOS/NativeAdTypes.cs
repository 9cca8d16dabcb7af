namespace GoogleMobileAds.iOS
{
    // The options available to specify which native ad types should be supported
    // by an AdLoader on iOS.
    public struct NativeAdTypes
    {
        /// <summary>
        /// Struct fields default to false, so a new value enables no ad type.
        /// </summary>
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
