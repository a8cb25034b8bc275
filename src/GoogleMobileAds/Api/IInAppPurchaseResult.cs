namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// This is called when a purchase has been finished. After the call of this method,
        /// the status of the purchased item will be changed to purchased, and callbacks will
        /// be called for further operations.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product id.
        /// </summary>
        /// <value>The product id of this purchase.</value>
        string ProductId
        {
            // Only a getter is required, so callers cannot change the product id through this
            // interface.
            get;
        }
    }
}
