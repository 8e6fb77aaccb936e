/*
 * Checks the ad wrapper Ads and the promotion, share, end-screen and pause views. Each test starts
 * with Game.Load, which clears PlayerPrefs, loads a scene, runs one frame and returns a
 * StringWriter holding only the console text printed after that. Assertions read that text, often
 * with Game.Count, which counts lines containing a phrase, and they also read static fields of
 * Ads. The static fields are set by hand where a test needs a known starting state.
 */
using System.IO;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void StartLoadsAdsAndCountsTheFirstInterstitialLoadOnce()
    {
        Game.Load("Garage");
        // Sets first-run state after the load, so the next Start sees bFirst true and a zero
        // count.
        Ads.bFirst = true;
        Ads.showAdsCount = 0;
        Assert.Equal(1, Ads.ads.getShowAdsIndex());

        Game.Frames(1);
        // Running Start again with bFirst still set must raise showAdsCount to 1, not count it a
        // second time.
        Game.Load("Garage");
        Game.Frames(1);
        Assert.Equal(1, Ads.showAdsCount);
        Assert.True(Ads.ads.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void InterstitialFallsBackToChartboostThenUnityAds()
    {
        StringWriter output = Game.Load("Garage");
        Ads ads = Ads.ads;
        // Uses up every ready AdMob interstitial and any Chartboost one, then clears the output,
        // so the checks below see only fallback lines.
        while (ads.showAdMobInterstitialOnly()) { }
        if (Chartboost.hasInterstitial(CBLocation.Default)) Chartboost.showInterstitial(CBLocation.Default);
        output.GetStringBuilder().Clear();

        ads.showAdMobInterstitial();
        ads.ShowAllAdsByIndex(0);
        // Expects exactly these two lines, in this order, one from each call.
        Assert.Equal(new[] { "Unity Ads video shown", "Chartboost interstitial shown" }, output.ToString().Trim().Split('\n'));

        Game.Frames(1);
        // One frame is enough for AdMob to have an interstitial ready again.
        Assert.True(ads.showAdMobInterstitialOnly());
        ads.showAllAds();
        // The count of 2 includes the interstitial shown by the call on the line above.
        Assert.Equal(2, Game.Count(output, "AdMob interstitial shown"));
        Assert.False(ads.showAdMobInterstitialOnly());
    }

    [Fact]
    public void RewardVideoAddsCoinsOnlyWhenWatchedOrLoadsOneWhenNoneIsReady()
    {
        Game.Load("Garage");
        // Two loads and a frame match the first test, where the reward video ends up loaded.
        Game.Load("Garage");
        Game.Frames(1);

        Assert.True(Ads.ads.ShowRewardVideo());
        Game.Frames(1);
        // PlayerPrefs start empty, so 5000 is the whole reward from one watched video.
        Assert.Equal(5000, PlayerManager.Instance.GoldNum);
        // Calling the close handler directly, without a reward event, must leave the gold
        // unchanged.
        Ads.HandleRewardBasedVideoClosed(null, System.EventArgs.Empty);
        Assert.Equal(5000, PlayerManager.Instance.GoldNum);

        // With no video ready, the call returns false and asks for a load, which completes within
        // a frame.
        Assert.False(Ads.ads.ShowRewardVideo());
        Game.Frames(1);
        Assert.True(Ads.ads.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void BannerShowsAtTheTop()
    {
        StringWriter output = Game.Load("Garage");
        Ads.ads.showAdmob();
        Game.Frames(1);
        Assert.Contains("AdMob banner shown at Top", output.ToString());
    }

    [Fact]
    public void CrossPromotionOpensOnTheFirstThreeCallsAndThreeStorePages()
    {
        StringWriter output = Game.Load("Garage");
        PopularizeView view = Game.Find<PopularizeView>();
        for (int i = 0; i < 4; i++)
        {
            PopularizeViewPresenter.Instance.ShowPanel();
            // The panel opens on the first three calls only, so this is true for i = 0, 1 and 2.
            Assert.Equal(i < 3, view.gameObject.activeSelf);
            PopularizeViewPresenter.Instance.HidePanel();
            view.SendEvent(ViewEvent.Game3, i);
        }
        // Four sends produce only three distinct store lines.
        Assert.Equal(3, output.ToString().Split('\n').Where(l => l.StartsWith("Opens market://")).Distinct().Count());
    }

    [Fact]
    public void ShareShowsWithoutYesNoAndThrowsOnOtherEvents()
    {
        StringWriter output = Game.Load("Garage");
        ShareView view = Game.Find<ShareView>();

        ShareViewPresenter.Instance.ShowPanelAndMore();
        // ShowPanelAndMore activates the view but leaves the yes/no part hidden.
        Assert.True(view.gameObject.activeSelf && !view.yesNo.activeSelf);

        view.SendEvent(ViewEvent.Game1, null);
        view.SendEvent(ViewEvent.Game2, null);
        Assert.Equal(new[] { 2, 2 }, new[] { Game.Count(output, "Opens market://"), Game.Count(output, "plays click") });
        // Events other than Game1 and Game2 throw.
        Assert.Throws<System.ArgumentOutOfRangeException>(() => view.SendEvent(ViewEvent.Rate, null));
    }

    [Fact]
    public void EndScreenAndPauseReachTheStoreAndTheGameService()
    {
        StringWriter output = Game.Load("1");
        // Stars are set after the load, because Load clears PlayerPrefs.
        PlayerPrefs.SetInt("Star", 7);
        foreach (ViewEvent ve in new[] { ViewEvent.Rate, ViewEvent.Share, ViewEvent.Rank, ViewEvent.Achievement, ViewEvent.Game1, ViewEvent.Game2 })
        {
            Game.Find<OverView>().SendEvent(ve, null);
        }
        Game.Find<PauseView>().SendEvent(ViewEvent.Rank, null);

        // One report comes from the end screen's Rank and one from the pause view's Rank.
        Assert.Equal(2, Game.Count(output, "Score 7 reported to leaderboard 1"));
        Assert.Contains("Progress 7 reported to achievement Stars", output.ToString());
        Assert.Equal(4, Game.Count(output, "Opens "));
        // Two of the four store openings contain the app's own identifier.
        Assert.Equal(2, Game.Count(output, Application.identifier));
    }
}
