/*
 * Enumerates three gender values; Unknown is first and so the zero default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,

        Male,

        Female
    }
}
