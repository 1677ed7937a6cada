/*
 * Persistent singleton that sets up ads at startup. It initializes Google Mobile Ads, starts
 * loading an interstitial and a rewarded video, then initializes and preloads TGSDK, and it
 * survives scene loads. PlayMaker actions reach it through the static instance to show banners and
 * to reload ads after use.
 */
using GoogleMobileAds.Api;
using Together;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class InitializAds:Instance<InitializAds>
{
    public InterstitialAd interstitial;
    public BannerView bannerView;
    protected override void Awake()
    {
        instance = this;
        MobileAds.Initialize("ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX");
        LoadInterstitialAd(); 
       LoadRewardBasedVideoAd();
       TGSDK.Initialize("YOUR_TGSDK_APP_ID");
        TGSDK.PreloadAd();
        DontDestroyOnLoad(gameObject);
    }

    public void LoadBannerView()
    {
        // Any previous banner is destroyed before a new smart banner replaces it at the bottom of
        // the screen.
        bannerView?.Destroy();
        bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID",AdSize.SmartBanner,AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void LoadInterstitialAd()
    {
        interstitial?.Destroy();
        interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID");
        
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
        // Each close creates and loads a fresh interstitial, so one is ready for the next show.
        // The reload destroys the instance this handler was attached to.
        interstitial.OnAdClosed += (sender, args) =>
        {
            LoadInterstitialAd();
        };

    }

    /// <summary>
    /// ShowRewardedVideo calls this again after each rewarded ad closes, so the shared rewarded ad
    /// is reloaded for the next play.
    /// </summary>
    public void LoadRewardBasedVideoAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
        RewardBasedVideoAd.Instance.LoadAd(request, "ca-app-pub-XXXXXXXXXXXXXXXX/REWARDED_UNIT_ID");
    }


}
