/*
 * Stand-in for the mobile-ads plug-in's API (GoogleMobileAds.Api) beside the part of it that src/
 * holds: only what the game's scripts name. Each call logs what it does; no ad is fetched or shown.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("MobileAds initialised for app " + appId);
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize { name = "Banner" };
        string name;

        public override string ToString() => name;
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log($"Banner {size} loaded at {position} for {adUnitId}");
        }

        public void Destroy()
        {
            Debug.Log($"Banner {size} at {position} destroyed for {adUnitId}");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Marks the ad as loaded at once, unlike the plug-in, where loading is asynchronous and
        /// IsLoaded stays false until an ad actually arrives.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Debug.Log("Interstitial loaded for " + adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>An interstitial is used up once shown.</summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("Interstitial shown for " + adUnitId);
        }

        public void Destroy()
        {
            loaded = false;
            Debug.Log("Interstitial destroyed for " + adUnitId);
        }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
