/*
 * Ad enums for user gender, screen anchor positions for placed views, and native ad formats.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }

    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }

    public enum NativeAdType
    {
        CustomTemplate,
    }
}
