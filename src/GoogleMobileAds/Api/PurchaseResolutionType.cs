/*
 * Four purchase outcomes; Failure is 0, so an unset value reads as Failure.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
