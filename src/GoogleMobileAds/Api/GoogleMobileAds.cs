namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }

    /// <summary>
    /// Resolution enum that is passed into recordInAppPurchaseResolution.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct,
    }

    /// <summary>
    /// Specifies type of Custom Native Ads Templates.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,
    }
    
    /// <summary>
    /// Presents the position options for an AdView.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }

    /// <summary>
    /// A mediation extra containing a locally implemented
    /// purchase validation party, the party determines 
    /// what actually updated in-game to reflect purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Identifies the product whose purchase is being resolved.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Reports the outcome; the implementer decides what changes in game to reflect the
        /// purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
