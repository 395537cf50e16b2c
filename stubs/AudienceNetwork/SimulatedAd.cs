// Stand-in for the Audience Network ad network: no network is reached. A load answers one
// simulated second later, success for a non-empty placement id and "No fill" for an empty one;
// a shown full-screen ad closes one simulated second after it shows, a rewarded video
// completing first.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public abstract class SimulatedAd : IDisposable
    {
        public const float AnswerTime = 1f;

        public readonly string PlacementId;
        protected GameObject owner;
        protected bool isLoaded;
        private int timer;

        protected SimulatedAd(string placementId)
        {
            PlacementId = placementId;
        }

        public void Register(GameObject gameObject)
        {
            owner = gameObject;
        }

        public bool IsValid()
        {
            return isLoaded;
        }

        /// <summary>Answers the load request one simulated second later.</summary>
        protected void RequestLoad(Action loaded, Action<string> failed)
        {
            isLoaded = false;
            After(() =>
            {
                isLoaded = !string.IsNullOrEmpty(PlacementId);
                if (isLoaded)
                {
                    loaded?.Invoke();
                }
                else
                {
                    failed?.Invoke("No fill");
                }
            });
        }

        protected void After(Action action)
        {
            LeanTween.cancel(timer);
            timer = LeanTween.delayedCall(AnswerTime, action).id;
        }

        /// <summary>
        /// In this stub, Dispose only cancels a pending answer and clears the loaded flag. The
        /// SDK's Dispose also releases the native ad.
        /// </summary>
        public virtual void Dispose()
        {
            LeanTween.cancel(timer);
            isLoaded = false;
        }
    }

    public sealed class AdView : SimulatedAd
    {
        public readonly AdSize size;
        public FBAdViewBridgeCallback AdViewDidLoad;
        public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
        public FBAdViewBridgeCallback AdViewWillLogImpression;
        /// <summary>
        /// This stub never raises it, unlike the SDK, which raises it when the user clicks the
        /// banner.
        /// </summary>
        public FBAdViewBridgeCallback AdViewDidClick;
        public AdPosition position;

        public AdView(string placementId, AdSize size) : base(placementId)
        {
            this.size = size;
        }

        public void LoadAd()
        {
            RequestLoad(() => AdViewDidLoad?.Invoke(), e => AdViewDidFailWithError?.Invoke(e));
        }

        public bool Show(AdPosition position)
        {
            if (!isLoaded)
            {
                return false;
            }
            this.position = position;
            AdViewWillLogImpression?.Invoke();
            return true;
        }
    }

    public sealed class InterstitialAd : SimulatedAd
    {
        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
        public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
        public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
        /// <summary>
        /// This stub never raises it, unlike the SDK, which raises it when the user clicks the ad.
        /// </summary>
        public FBInterstitialAdBridgeCallback InterstitialAdDidClick;
        public FBInterstitialAdBridgeCallback interstitialAdDidClose;
        public FBInterstitialAdBridgeCallback interstitialAdActivityDestroyed;

        public InterstitialAd(string placementId) : base(placementId)
        {
        }

        public void LoadAd()
        {
            RequestLoad(() => InterstitialAdDidLoad?.Invoke(), e => InterstitialAdDidFailWithError?.Invoke(e));
        }

        /// <summary>Shows a loaded ad, which closes one simulated second later.</summary>
        public bool Show()
        {
            if (!isLoaded)
            {
                return false;
            }
            isLoaded = false;
            InterstitialAdWillLogImpression?.Invoke();
            After(() => interstitialAdDidClose?.Invoke());
            return true;
        }
    }

    public sealed class RewardedVideoAd : SimulatedAd
    {
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidLoad;
        public FBRewardedVideoAdBridgeErrorCallback RewardedVideoAdDidFailWithError;
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdComplete;
        public FBRewardedVideoAdBridgeCallback RewardedVideoAdDidClose;

        public RewardedVideoAd(string placementId) : base(placementId)
        {
        }

        public void LoadAd()
        {
            RequestLoad(() => RewardedVideoAdDidLoad?.Invoke(), e => RewardedVideoAdDidFailWithError?.Invoke(e));
        }

        /// <summary>Shows a loaded video, which completes and closes one simulated second later.</summary>
        public bool Show()
        {
            if (!isLoaded)
            {
                return false;
            }
            isLoaded = false;
            After(() =>
            {
                RewardedVideoAdComplete?.Invoke();
                RewardedVideoAdDidClose?.Invoke();
            });
            return true;
        }
    }

    public sealed class NativeAd : SimulatedAd
    {
        public FBNativeAdBridgeCallback NativeAdDidLoad;
        public FBNativeAdBridgeErrorCallback NativeAdDidFailWithError;

        public NativeAd(string placementId) : base(placementId)
        {
        }

        public void LoadAd()
        {
            RequestLoad(() => NativeAdDidLoad?.Invoke(), e => NativeAdDidFailWithError?.Invoke(e));
        }
    }
}
