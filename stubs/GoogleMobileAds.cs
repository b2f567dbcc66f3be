/*
 * Stand-in for the Google Mobile Ads classes that src/GoogleMobileAds lacks (an ad service; not
 * the service): requests load at once, and a shown ad counts as watched to the end. Showing raises
 * OnAdStarted, OnAdRewarded for the rewarded video, then OnAdClosed; the ad is then used up. An
 * interstitial is used once: after it was shown or destroyed it loads no other ad.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("Mobile ads ready: " + appId);
    }

    public class CustomNativeTemplateAd { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded, used;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public event EventHandler<EventArgs> OnAdClosed;

        public bool IsLoaded() => loaded;

        public void LoadAd(AdRequest request) => loaded = !used;

        public void Destroy() { used = true; loaded = false; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            used = true;
            Debug.Log("Interstitial ad shown: " + adUnitId);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;
        string adUnitId;
        bool loaded;

        public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public bool IsLoaded() => loaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = true;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("Rewarded video shown: " + adUnitId);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
