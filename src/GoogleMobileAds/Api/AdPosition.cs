/*
 * Six ad screen positions with explicit values zero through five.
 */
namespace GoogleMobileAds.Api
{
    // Ad position.
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    };
}
