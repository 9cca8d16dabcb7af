namespace GoogleMobileAds.Api
{
    // Google Mobile Ads X gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown is zero, so an unset gender reads as Unknown.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
