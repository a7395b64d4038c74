/*
 * Possible purchase outcomes; Failure is first and therefore the zero default.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,

        Success,

        Cancelled,

        InvalidProduct
    }
}
