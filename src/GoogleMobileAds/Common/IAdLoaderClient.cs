using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is the client interface implemented by various native ad loader
    /// objects.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Occurs when an ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Occurs when an ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Calls the Google Mobile Ads SDK to load an ad.
        void LoadAd(AdRequest request);
    }
} 
