namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A callback interface that is invoked when a default in-app purchase asset is selected.
    ///
    /// Implementations of this interface should react appropriately to in-app purchase requests.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {

        /// <summary>
        /// Processes a default in-app purchase when completed.
        /// </summary>
        /// <param name="result">Default in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Checks whether a purchase of the given product should go ahead.
        /// </summary>
        /// <returns><c>true</c>, if purchase was valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">Product ID of the purchase.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Public key for Google Play purchases, if necessary.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
