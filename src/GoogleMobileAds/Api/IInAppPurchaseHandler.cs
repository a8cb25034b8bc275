namespace GoogleMobileAds.Api
{
    /// <summary>
    /// InAppPurchase Handler.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// This will be called when we found a purchase result. Need to call IInAppPurchaseResult.FinishPurchase
        /// when we handle the purchase successfully.
        /// </summary>
        /// <param name="result">the purchase result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
 
        /// <summary>
        /// This will be called when we try to check if a purchase is valid, user may call this multiple
        /// times for one purchase.
        /// </summary>
        /// <param name="sku">the sku of the product to be purcahsed, never be null</param>
        /// <returns>if the awardable in-app purchase should be handled by client side or not.</returns>
        bool IsValidPurchase(string sku);
 
        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey
        {
            // Only a getter is required, so callers cannot set the key through this interface.
            get;
        }
    }
}
