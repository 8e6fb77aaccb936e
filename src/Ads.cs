using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using GoogleMobileAds.Api;
public class Ads : MonoBehaviour {
    public RewardBasedVideoAd rewardBasedVideo;

    public static string BANNERID = AdsIds.admobBannerId;
    public static string INTERSID = AdsIds.admobFullId;
    private static InterstitialAd interstitial;
    public static Ads ads = null;
    public static bool bFirst = true;
    public static bool HasPlayedGame = false;
    public static bool LoadingAdsShowed = false;
    public static BannerView _bannerView = null;
    private static InterstitialAd interstitial2 = null;
    private static InterstitialAd interstitial0 = null;
    public static int showAdsCount = 0;
    public static int rV = -1;
    private static int show3Ads = -1;
    private static bool rewarded = false;
    void Start () {
        ads = this;
        loadAdMobInterstitial();
        loadAdMobRewardVideo();
	}

    // Update is called once per frame
    void Update()
    {
        
    }
    public void showAdmob() {
        try{
        string adUnitId = BANNERID;
        _bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        _bannerView.LoadAd(request);
        }
        catch(Exception)
        {
        }
    }

    //后面奖励视频*********************************************************************************
    public void loadAdMobRewardVideo()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId
            );
    }
    
    public static void HandleRewardBasedVideoRewarded(object sender, EventArgs args)
    {
        rewarded = true;
    }
    public static void HandleRewardBasedVideoClosed(
        object sender, EventArgs args)
    {
        if (!rewarded) return;
        rewarded = false;
        GameInterface.gameInterface.AddCoins(5000);
    }
    //显示视频广告
    public bool ShowRewardVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            return true;
        }
        else
        {
            loadAdMobRewardVideo();
            return false;
        }
    }
    //*********************************************************************************
    //后面全屏广告*********************************************************************************
    public void loadAdMobInterstitial()
    {
            if (interstitial != null) interstitial.Destroy();
            interstitial = new InterstitialAd(INTERSID);
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
            interstitial.OnAdLoaded += HandleInterstitialLoaded2;
    }
    public void loadAdMobInterstitial2()
    {
        if (interstitial2 != null) interstitial2.Destroy();
        interstitial2 = new InterstitialAd(INTERSID);
        AdRequest request2 = new AdRequest.Builder().Build();
        interstitial2.LoadAd(request2);
    }
    bool CheckInterstitialLoaded()
    {
        if (interstitial.IsLoaded())
            return true;
        if (interstitial2 != null && interstitial2.IsLoaded())
            return true;
        if (interstitial0 != null && interstitial0.IsLoaded())
            return true;
        return false;
    }
    public void showAdMobInterstitial() {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
            loadAdMobInterstitial2();
        }
        else
        {
            if (interstitial2 != null && interstitial2.IsLoaded())
            {
                interstitial2.Show();
                loadAdMobInterstitial();
            }
            else {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                }

                else {
                    if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
                    {
                        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                        rV = 0;
                    }
                    else
                    {
#if UNITY_ANDROID
                        UnityAds.unityads.ShowAds();
#endif
                    }
                    ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
                    if (interstitial0 != null) interstitial0.Destroy();
                    interstitial0 = new InterstitialAd(INTERSID);
                    AdRequest request2 = new AdRequest.Builder().Build();
                    interstitial0.LoadAd(request2);
                        }
                }
        }
    }
    public void HandleInterstitialLoaded2(object sender, EventArgs args)
    {
        if (bFirst)
        {
            bFirst = false;
            showAdsCount++;
        }
    }
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }
    public void showAllAds()
    {
        rV = UnityEngine.Random.Range(0, 2);
        if (showAdsCount == 0) rV = 1;
        switch (rV)
        {
            case 0:
                this.showAdMobInterstitial();
                break;
            case 1:
                this.showAdMobInterstitial();
                break;
            default:
                this.showAdMobInterstitial();
                break;
        }
        showAdsCount++;
    }
    public int getShowAdsIndex() {
        rV = UnityEngine.Random.Range(0, 2);
        if (showAdsCount == 0) rV = 1;
        return rV;
    }
    public void ShowAllAdsByIndex(int index)
    {
        switch (index)
        {
            case 0:
                this.showAdMobInterstitial();
                break;
            case 1:
                this.showAdMobInterstitial();
                break;
            default:
                this.showAdMobInterstitial();
                break;
        }
    }
    public void showChartboostTest()
    {
    }
    public void showChartboost()
    {
    }
    public bool showAdMobInterstitialOnly()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            loadAdMobInterstitial2();
            return true;
        }
        else
        {
            if (interstitial2 != null && interstitial2.IsLoaded())
            {
                interstitial2.Show();
                loadAdMobInterstitial();
                return true;
            }
            else
            {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                    return true;
                }
                else
                {
                    if (interstitial0 != null) interstitial0.Destroy();
                    interstitial0 = new InterstitialAd(INTERSID);
                    AdRequest request2 = new AdRequest.Builder().Build();
                    interstitial0.LoadAd(request2);
#if UNITY_ANDROID
                    UnityAds.unityads.ShowAds();
#endif
                    return false;
                }
            }
        }
    }
    public bool showChartboostOnly()
    {
        return false;
    }
    public void displayAdmob()
    {
    }
    public void hideAdmob()
    {
    }
    //*********************************************************************************
}

public class AdsIds {
    public const string game1 = "com.turbo.car3d.speed.real.extreme";
    public const string game2 = "com.free.app.games.play.drift.sport.races";
    public const string game3 = "com.car.traffic.police3d";
    public const string game4 = "com.fast.car.racegame";
    public const string game5 = "com.car.racer.traffic.crazy";

    public static string admobBannerId = "YOUR_ADMOB_BANNER_UNIT_ID";
    public static string admobFullId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public static string admobRewardId = "YOUR_ADMOB_REWARDED_UNIT_ID";
    public static string unityId = "YOUR_UNITY_ADS_GAME_ID";
    public static string googleAnalysisId = "UA-0000000000-0";
    public static string chartboostAppId = "";
    public static string chartboostAppSign = "";
}
