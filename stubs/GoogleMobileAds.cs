// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad network is reached. A load
// completes on the next frame, a shown ad is printed and used up, a destroyed ad loads no more, and a
// rewarded video is watched to the end, rewarded and closed on the frame after it is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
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
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            PlayerLoop.nextFrame.Add(() => Console.WriteLine("AdMob banner shown at " + position));
        }
    }

    public class InterstitialAd
    {
        bool loaded, destroyed;

        public event EventHandler<EventArgs> OnAdLoaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            PlayerLoop.nextFrame.Add(() =>
            {
                if (destroyed) return;
                loaded = true;
                if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob interstitial shown");
        }

        public void Destroy()
        {
            destroyed = true;
            loaded = false;
        }
    }

    public class RewardBasedVideoAd
    {
        bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            PlayerLoop.nextFrame.Add(() => loaded = true);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob rewarded video shown");
            PlayerLoop.nextFrame.Add(() =>
            {
                if (OnAdRewarded != null) OnAdRewarded(this, EventArgs.Empty);
                if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
            });
        }
    }
}
