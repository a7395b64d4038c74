/*
 * Lists native ad types; CustomTemplate is the only value and therefore the default.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
