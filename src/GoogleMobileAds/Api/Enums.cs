/*
 * Holds the SDK's shared constants: user gender values and the single supported native ad type.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants indicating the gender of a user.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    };

    /// <summary>
    /// Constants indicating supported native ad types.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
