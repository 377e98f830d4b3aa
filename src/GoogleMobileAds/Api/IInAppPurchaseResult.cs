namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to IDefaultInAppPurchaseProcessor.ProcessCompletedInAppPurchase for each completed
    /// default purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Default in-app purchase product id.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Instructs the Google Mobile Ads SDK that a consumable product has been consumed.
        /// </summary>
        void FinishPurchase();
    }
}
