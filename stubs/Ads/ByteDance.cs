// Stand-in for ByteDance's Pangle SDK (ByteDance.Union), not rebuilt: a reward video loads, caches, shows and
// closes through AdPlayer.
using System;
using StandIn;

namespace ByteDance.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal
    }

    public class AdSlot
    {
        internal string CodeId;
        internal int RewardAmount;

        public class Builder
        {
            private readonly AdSlot m_Slot = new AdSlot();

            public Builder SetCodeId(string codeId)
            {
                m_Slot.CodeId = codeId;
                return this;
            }

            /// <summary>
            /// In this stub, image size, deep link, ad count, user id and orientation are ignored,
            /// while the Pangle builder keeps them in the slot sent with the load request.
            /// </summary>
            public Builder SetImageAcceptedSize(int width, int height)
            {
                return this;
            }

            public Builder SetSupportDeepLink(bool support)
            {
                return this;
            }

            public Builder SetAdCount(int count)
            {
                return this;
            }

            public Builder SetRewardAmount(int amount)
            {
                m_Slot.RewardAmount = amount;
                return this;
            }

            public Builder SetUserID(string userId)
            {
                return this;
            }

            public Builder SetOrientation(AdOrientation orientation)
            {
                return this;
            }

            public AdSlot Build()
            {
                return m_Slot;
            }
        }
    }

    public interface IRewardVideoAdListener
    {
        void OnError(int code, string message);
        void OnRewardVideoAdLoad(RewardVideoAd ad);
        void OnRewardVideoCached();
    }

    public interface IRewardAdInteractionListener
    {
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnAdClose();
        void OnVideoComplete();
        void OnVideoError();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
    }

    public static class SDK
    {
        public static AdNative CreateAdNative()
        {
            return new AdNative();
        }
    }

    public class AdNative
    {
        /// <summary>Loads after AdPlayer.LoadSeconds, then caches; an empty code id is an error.</summary>
        public void LoadRewardVideoAd(AdSlot adSlot, IRewardVideoAdListener listener)
        {
            // Here every non-empty code id loads after a fixed delay, while the real SDK asks its
            // server and can also fail for other reasons, such as no fill or no network.
            AdPlayer.CallLater(AdPlayer.LoadSeconds, () =>
            {
                if (string.IsNullOrEmpty(adSlot.CodeId))
                {
                    listener.OnError(-1, "no code id");
                    return;
                }
                listener.OnRewardVideoAdLoad(new RewardVideoAd(adSlot.RewardAmount));
                listener.OnRewardVideoCached();
            });
        }
    }

    public class RewardVideoAd : IDisposable
    {
        private readonly int m_RewardAmount;
        private IRewardAdInteractionListener m_Listener;

        internal RewardVideoAd(int rewardAmount)
        {
            m_RewardAmount = rewardAmount;
        }

        public void SetRewardAdInteractionListener(IRewardAdInteractionListener listener)
        {
            m_Listener = listener;
        }

        /// <summary>Shows the video; watched to the end it completes and verifies the reward, then it closes.</summary>
        public void ShowRewardVideoAd()
        {
            IRewardAdInteractionListener listener = m_Listener;
            listener.OnAdShow();
            bool watched = AdPlayer.WatchToEnd;
            AdPlayer.CallLater(AdPlayer.PlayTime, () =>
            {
                if (watched)
                {
                    listener.OnVideoComplete();
                    listener.OnRewardVerify(true, m_RewardAmount, "reward");
                }
                listener.OnAdClose();
            });
        }

        public void Dispose()
        {
            m_Listener = null;
        }
    }
}
