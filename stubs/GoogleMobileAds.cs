// Stand-in for the Google Mobile Ads SDK, not the SDK: only what src/ calls. No ad is fetched or
// drawn. A load answers on a later frame, loaded when the ad unit ID is not empty, and a shown ad
// prints one line naming its format and ad unit ID.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public readonly int width;

        public readonly int height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum AdPosition
    {
        TopLeft,
        TopRight,
        BottomLeft,
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    /// <summary>
    /// What every format shares: one ad unit, whether an ad is loaded, and the events.
    /// </summary>
    public abstract class Ad
    {
        protected readonly string format;

        protected string adUnitId;

        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected Ad(string format, string adUnitId)
        {
            this.format = format;
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Engine.Enqueue(() =>
            {
                loaded = !string.IsNullOrEmpty(adUnitId);
                if (loaded)
                {
                    OnAdLoaded?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                }
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        protected bool Display()
        {
            if (loaded)
            {
                Console.WriteLine("[GoogleMobileAds] " + format + " shown: " + adUnitId);
            }
            return loaded;
        }

        /// <summary>
        /// A full-screen ad is used up by showing; on the next frame it opens, plays and is closed.
        /// </summary>
        protected void ShowFullScreen(Action playing)
        {
            if (!Display())
            {
                return;
            }
            loaded = false;
            Engine.Enqueue(() =>
            {
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                playing?.Invoke();
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }
    }

    /// <summary>
    /// A banner or native view stays loaded when shown, and can be hidden and shown again.
    /// </summary>
    public abstract class AdView : Ad
    {
        protected AdView(string format, string adUnitId) : base(format, adUnitId)
        {
        }

        public void Show()
        {
            Display();
        }

        public void Hide()
        {
            Console.WriteLine("[GoogleMobileAds] " + format + " hidden: " + adUnitId);
        }

        public void Destroy()
        {
            Console.WriteLine("[GoogleMobileAds] " + format + " destroyed: " + adUnitId);
        }
    }

    public class BannerView : AdView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("Banner", adUnitId)
        {
        }
    }

    public class NativeExpressAdView : AdView
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base("Native express", adUnitId)
        {
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) : base("Interstitial", adUnitId)
        {
        }

        public void Show()
        {
            ShowFullScreen(null);
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() : base("Rewarded video", string.Empty)
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            LoadAd(request);
        }

        /// <summary>
        /// The person watches to the end, so the reward comes before the close.
        /// </summary>
        public void Show()
        {
            ShowFullScreen(() => OnAdRewarded?.Invoke(this, new Reward()));
        }
    }
}
