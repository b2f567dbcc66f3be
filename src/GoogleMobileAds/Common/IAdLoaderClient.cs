/*
 * Contract for a platform client that requests ads and reports, through events, either a loaded
 * custom native template ad or a load failure.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        // Occurs when an custom native ad load fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a custom native ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Requests an ad.
        void LoadAd(AdRequest request);
    }
}
