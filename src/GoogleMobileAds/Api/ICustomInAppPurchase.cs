namespace GoogleMobileAds.Api
{
    /// <summary>
    /// When an in-app purchase resolved callback is triggered, call RecordResolution
    /// with the appropriate result so the ad server can account for the attempt.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Product ID from custom in-app purchase asset.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record the resolution of an in-app purchase.
        /// </summary>
        /// <param name="resolution">Success, user cancelled, or failure.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
