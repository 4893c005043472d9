using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// LoadAd returns nothing; success or failure is reported only through these two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an advertisement.
        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Gives access to the assets of a loaded custom template ad by key or asset name, and lets the
    /// app report clicks and impressions.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Returns the CustomNativeTemplate ID.
        string GetTemplateId();

        // Returns a C# byte[] representation of the image resource data given an
        // image asset key.
        byte[] GetImageByteArray(string key);

        // Returns a List<string> of available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the text value associated with the passed key.
        string GetText(string key);

        // Simulates a click on an asset.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
