// Stand-in for Google Mobile Ads (Admob), not rebuilt: a rewarded ad loads, shows, rewards and closes through AdPlayer.
using System;
using StandIn;

namespace GoogleMobileAds.Api
{
    public class InitializationStatus
    {
    }

    public static class MobileAds
    {
        public static void Initialize(Action<InitializationStatus> initCompleteAction)
        {
            // In this stub, the callback runs at once on the caller's thread, while the Google
            // Mobile Ads SDK completes initialization asynchronously.
            initCompleteAction(new InitializationStatus());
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

    public class AdErrorEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    public class RewardedAd
    {
        private readonly string m_AdUnitId;
        private bool m_IsLoaded;

        public RewardedAd(string adUnitId)
        {
            m_AdUnitId = adUnitId;
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToShow;
        public event EventHandler<Reward> OnUserEarnedReward;
        public event EventHandler<EventArgs> OnAdClosed;

        /// <summary>Loads after AdPlayer.LoadSeconds; an empty ad unit id fails.</summary>
        public void LoadAd(AdRequest request)
        {
            // Here any non-empty unit id loads, while the real SDK requests an ad over the network
            // and can fail with no fill or an invalid id.
            AdPlayer.CallLater(AdPlayer.LoadSeconds, () =>
            {
                if (string.IsNullOrEmpty(m_AdUnitId))
                {
                    OnAdFailedToLoad?.Invoke(this, new AdErrorEventArgs());
                    return;
                }
                m_IsLoaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return m_IsLoaded;
        }

        /// <summary>Plays the loaded ad once: the reward comes only when it is watched to the end.</summary>
        public void Show()
        {
            if (!m_IsLoaded)
            {
                OnAdFailedToShow?.Invoke(this, new AdErrorEventArgs());
                return;
            }
            m_IsLoaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            bool watched = AdPlayer.WatchToEnd;
            AdPlayer.CallLater(AdPlayer.PlayTime, () =>
            {
                if (watched)
                {
                    OnUserEarnedReward?.Invoke(this, new Reward());
                }
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}
