/*
 * Single-member enum in which CustomTemplate, value 0, is the only native ad type.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum NativeAdType {
        CustomTemplate,
    }
}
