namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A callback interface that is invoked when a custom in-app purchase asset is selected.
    ///
    /// Implementations of this interface should react appropriately to in-app purchase requests
    /// for the product IDs they are configured to handle. When an implementation is done processing
    /// the in-app purchase, it should call the RecordResolution method to record the outcome.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a custom in-app purchase.
        /// </summary>
        /// <param name="purchase">Custom in-app purchase reference.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
