/*
 * Exercises the ad component InitializAds and the PlayMaker ad actions, judging each by the
 * console lines it writes and the FSM events it sends. Each test first calls Program.Build("48"),
 * which loads the ad services, before any action's OnEnter runs. The rewarded video and TGSDK
 * tests then fire the services' callbacks by hand to choose which event the waiting action sends.
 */
using System;
using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using Together;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    /// <summary>
    /// Banner unit id that the banner test expects in its output; it must equal the id ShowBanner
    /// loads, since whole lines are compared.
    /// </summary>
    private const string Banner = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID";

    [Fact]
    public void InitializAdsLoadsBothServicesAndIsKeptAcrossScenes()
    {
        // Showing the shared rewarded ad and clearing both TGSDK flags leaves every service
        // unloaded, so the checks below pass only if building the scene loads them again.
        RewardBasedVideoAd.Instance.Show();
        TGSDK.initialised = TGSDK.preloaded = false;
        Program.Build("48");
        var ads = Instance<InitializAds>.instance;
        Assert.True(ads.interstitial.IsLoaded());
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.True(TGSDK.CouldShowAd("reward"));
        // The InitializAds object must survive a scene load.
        Engine.LoadScene();
        Assert.Contains(ads.gameObject, Engine.scene);
        var closed = ads.interstitial;
        closed.Show();
        // Firing the closed handler by hand must swap in a new interstitial that is loaded again,
        // so a later ShowInterstitial has something to show.
        closed.OnAdClosed(closed, EventArgs.Empty);
        Assert.NotSame(closed, ads.interstitial);
        Assert.True(ads.interstitial.IsLoaded());
    }

    [Fact]
    public void ShowBannerLoadsABannerAtTheBottomInPlaceOfTheOneBefore()
    {
        Program.Build("48");
        var action = new ShowBanner { Fsm = new Fsm() };
        // Two entries give show, take away, show: the second OnEnter removes the first banner
        // before placing its own at the bottom.
        Assert.Equal($"Banner shows at Bottom: {Banner}\nBanner taken away: {Banner}\nBanner shows at Bottom: {Banner}\n",
            Output(() =>
            {
                action.OnEnter();
                action.OnEnter();
            }));
        Assert.True(action.Finished);
    }

    [Fact]
    public void ShowInterstitialShowsALoadedAdElseSendsNoLoad()
    {
        Program.Build("48");
        var action = new ShowInterstitial
        {
            Fsm = new Fsm(), Complete = new FsmEvent("Complete"), NoLoad = new FsmEvent("NoLoad")
        };
        // Showing uses up the interstitial and nothing closes it here, so an immediate second
        // entry finds nothing loaded and sends NoLoad.
        Assert.Equal("Ad shows: ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID\nEvent: Complete\n",
            Output(action.OnEnter));
        Assert.Equal("Event: NoLoad\n", Output(action.OnEnter));
    }

    [Fact]
    public void ShowRewardedVideoSendsCompletedOnlyWhenRewarded()
    {
        Program.Build("48");
        var ad = RewardBasedVideoAd.Instance;
        var action = new ShowRewardedVideo
        {
            Fsm = new Fsm(), Completed = new FsmEvent("Completed"), Failed = new FsmEvent("Failed"),
            NoLoad = new FsmEvent("NoLoad")
        };
        // Entering shows the ad, which leaves it unloaded until the close callback reloads it.
        action.OnEnter();
        Assert.False(ad.IsLoaded());
        Assert.Equal("Event: Completed\n", Output(() =>
        {
            // Completed needs a reward to arrive before the close; the close then reloads the ad.
            ad.OnAdRewarded(ad, new Reward());
            ad.OnAdClosed(ad, EventArgs.Empty);
        }));
        Assert.True(ad.IsLoaded());
        action.OnEnter();
        // A close with no reward before it sends Failed.
        Assert.Equal("Event: Failed\n", Output(() => ad.OnAdClosed(ad, EventArgs.Empty)));
        // Showing the ad directly unloads it, so the next entry sends NoLoad at once.
        ad.Show();
        Assert.Equal("Event: NoLoad\n", Output(action.OnEnter));
    }

    [Fact]
    public void TGSDKPlaySendsCompleteOnlyWithTheAward()
    {
        Program.Build("48");
        var action = new TGSDKPlay
        {
            Fsm = new Fsm(), scene = "reward", Complete = new FsmEvent("Complete"), Failed = new FsmEvent("Failed"),
            NoLoad = new FsmEvent("NoLoad")
        };
        Assert.Equal("TGSDK shows ad: reward\n", Output(action.OnEnter));
        // A close whose last argument is true counts as the award and sends Complete.
        Assert.Equal("Event: Complete\n", Output(() => TGSDK.AdCloseCallback("reward", "video", true)));
        action.OnEnter();
        Assert.Equal("Event: Failed\n", Output(() => TGSDK.AdCloseCallback("reward", "video", false)));
        // A close without the award sends Failed but leaves the action running; the show-failed
        // callback is what finishes it.
        Assert.False(action.Finished);
        TGSDK.AdShowFailedCallback("reward", "video", "no fill");
        Assert.True(action.Finished);
        // With preloaded cleared, entry reports NoLoad and shows nothing.
        TGSDK.preloaded = false;
        Assert.Equal("Event: NoLoad\n", Output(action.OnEnter));
    }

    [Fact]
    public void TGSDKBannerIsPlacedAtTheBottomShownAndClosed()
    {
        Program.Build("48");
        var banner = new TGSDKPlayBanner { Fsm = new Fsm(), scene = "banner" };
        // Awake places the banner, and this line fixes its type, position, 320 by 50 size and 60 s
        // refresh.
        Assert.Equal("TGSDK banner banner (TGBannerNormal) at 800, 1030, 320 by 50, every 60 s\n", Output(banner.Awake));
        Assert.Equal("TGSDK shows ad: banner\n", Output(banner.OnEnter));
        // A fresh TGSDKCloseBanner with no scene set still closes the banner named banner.
        Assert.Equal("TGSDK closes banner: banner\n", Output(() => new TGSDKCloseBanner().OnEnter()));
    }
}
