/*
 * Loads and shows a full-screen interstitial through InterstitialAd. The isLoaded flag is set only
 * by the SDK load callback, and it is the gate for RealShow, so calling show before that callback
 * just logs a message. Load, failure and close events are passed to the base class handlers, with
 * rewardResult on close. Hide does nothing, and Destroy clears the flag and disposes the ad.
 */
using System;
using DG.Tweening;
using FairyGUI;
using UnityEngine;

namespace AudienceNetwork
{
    public class FBInterstitialViewCtr : BaseAdViewCtr
    {
        /// <summary>
        /// Set by the load callback, cleared by Destroy, and read by IsLoad, which gates RealShow.
        /// </summary>
        private bool isLoaded;
        private InterstitialAd adView;
        private AdIdTypeEnum idType = AdIdTypeEnum.interstitial;

        // Single instance for each ad
        public override void LoadAd(GComponent nativeParent = null)
        {
            base.LoadAd(nativeParent);

            // Logs the placement id at error level, so it appears even where only errors are
            // logged.
            CommonTool.Log.err(placementId);
            // Builds a new SDK object on each LoadAd call, and the handlers below are attached to
            // that object.
            adView = new InterstitialAd(placementId);
            adView.Register(gameObject);

            // These ad callbacks are all optional
            adView.InterstitialAdDidLoad += HandleOnAdLoaded;
            adView.InterstitialAdDidFailWithError += HandleOnAdFailedToLoad;
            adView.InterstitialAdWillLogImpression +=HandleViewWillLogImpression;
            adView.InterstitialAdDidClick += HandleOnAdDidClick;
            
            adView.interstitialAdDidClose+=HandleOnAdClosed;
            // Assigned with =, unlike the events above, so it holds only this one handler.
            adView.interstitialAdActivityDestroyed = () =>
            {
                CommonTool.Log.log("interstitialAdActivityDestroyed");
            };
            // Initiate a request to load a popup ad.
            adView.LoadAd();
        }

        public override bool RealShow(GComponent nativeParent = null)
        {
            base.RealShow(nativeParent);
            // Gives false until HandleOnAdLoaded runs, and again after Destroy.
            if (IsLoad())
            {
                if (adView != null)
                {
                    isShowing = true;
                    CommonTool.Log.log(sdkType + " really showAd:" + placementName);
                    adView.Show();
                }
            }
            else
            {
                CommonTool.Log.log("Ad not loaded. Click load to request an ad.");
            }

            // When the ad is not loaded, this returns isShowing as left by base.RealShow.
            return isShowing;
        }

        /// <summary>
        /// The interstitial is closed through its own UI, which raises the close callback, so there
        /// is nothing to hide here.
        /// </summary>
        public override void Hide()
        {
            
        }

        // Destroy the AdView instance
        public override void Destroy()
        {
            base.Destroy();
            // Cleared before disposing so that IsLoad reports false as soon as teardown starts.
            isLoaded = false;
            // Clearing the field keeps a second Destroy from disposing again.
            if (adView != null)
            {
                adView.Dispose();
                adView = null;
            }
        }

        #region sdk回调函数

        private void HandleOnAdLoaded()
        {
            // Set before the base handler runs, so code it reaches already sees IsLoad return
            // true.
            isLoaded = true;
            CommonTool.Log.log("HandleOnAdLoaded");
            HandleOnAdLoad();
        }

        /// <summary>
        /// Load results go to the shared framework.
        /// </summary>
        private void HandleOnAdFailedToLoad(string error)
        {
            CommonTool.Log.err(error);
            HandleOnAdLoadFailed();
        }

        private void HandleViewWillLogImpression()
        {
            CommonTool.Log.log("Interstitial ad logged impression");
        }
        private void HandleOnAdClosed()
        {
            CommonTool.Log.log("ViewDidClose");
            // Calls the base overload that takes a result, not this parameterless method.
            HandleOnAdClosed(rewardResult);
        }
        private void HandleOnAdDidClick()
        {
            CommonTool.Log.log("ViewDidClick");
        }
        public override bool IsLoad()
        {
            return isLoaded;
        }

        #endregion
    }
}
