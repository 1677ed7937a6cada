// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service that can't be had here. LoadAd fills the ad
// at once and Show uses it up; OnAdClosed and OnAdRewarded are fields that the viewer's side calls.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            // Nothing to set up: the stand-in's ads load without it.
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

    public class Reward : EventArgs
    {
    }

    public abstract class FullScreenAd
    {
        public EventHandler<EventArgs> OnAdClosed;
        protected string adUnitId;
        private bool loaded;

        protected void Load(string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// This only logs and clears the loaded state. OnAdClosed and OnAdRewarded are never
        /// raised, whereas the real SDK raises them when the viewer closes the ad or earns the
        /// reward.
        /// </summary>
        public void Show()
        {
            Debug.Log("Ad shows: " + adUnitId);
            loaded = false;
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load(adUnitId);
        }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load(adUnitId);
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        private readonly string adUnitId;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Banner shows at " + position + ": " + adUnitId);
        }

        public void Destroy()
        {
            Debug.Log("Banner taken away: " + adUnitId);
        }
    }
}
