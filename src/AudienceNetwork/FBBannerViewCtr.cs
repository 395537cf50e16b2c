/*
 * Shows a 50-pixel-high banner at the bottom of the screen through AdView, and passes load success
 * or failure to the base class handlers. LoadAd creates and registers the view and starts the
 * request. RealShow displays it only while adView exists. Hide disposes the view just as Destroy
 * does, so showing again needs a fresh LoadAd.
 */
using System;
using DG.Tweening;
using FairyGUI;
using UnityEngine;

namespace AudienceNetwork
{
    public class FBBannerViewCtr : BaseAdViewCtr
    {
        private AdView adView;

        private AdPosition currentAdViewPosition;

        private ScreenOrientation currentScreenOrientation;


        // Single instance for each ad
        public override void LoadAd(GComponent nativeParent = null)
        {
            base.LoadAd(nativeParent);

            // Create a banner's ad view.
            adView = new AdView(placementId, AdSize.BANNER_HEIGHT_50);
            // Ties the native view to this component's game object before the callbacks are set
            // and loading starts.
            adView.Register(gameObject);
            // This is the only place the position is set, so RealShow always places the banner at
            // the bottom.
            currentAdViewPosition = AdPosition.BOTTOM;
            // Set delegates to get notified on changes or when the user interacts with the ad.
            adView.AdViewDidLoad = ViewDidLoad;  
            adView.AdViewDidFailWithError = ViewDidFailWithError;
            adView.AdViewWillLogImpression =ViewWillLogImpression;
            adView.AdViewDidClick = ViewDidClick;

            // Initiate a request to load an ad.
            adView.LoadAd();
        }

        public override bool RealShow(GComponent nativeParent = null)
        {
            base.RealShow(nativeParent);
            // After Hide or Destroy, adView is null, so nothing is shown and isShowing is returned
            // without being set here.
            if (adView != null)
            {
                isShowing = true;
                CommonTool.Log.log(sdkType + " really showAd:" + placementName);
                adView.Show(currentAdViewPosition);
            }

            return isShowing;
        }
        


        public override void Hide()
        {
            // Disposing instead of hiding means a hidden banner can't be shown again without a new
            // LoadAd.
            Destroy();
        }

        // Destroy the AdView instance
        public override void Destroy()
        {
            base.Destroy();
            // Clearing the field keeps a second Destroy from disposing again.
            if (adView != null)
            {
                adView.Dispose();
                adView = null;
            }
        }

        private void ViewDidLoad()
        {
            CommonTool.Log.log("ViewDidLoad");
            // The base handler records the load; the banner itself appears only after a RealShow
            // call.
            HandleOnAdLoad();
        }

        private void ViewDidFailWithError(string error)
        {
            CommonTool.Log.err(error);
            HandleOnAdLoadFailed();
        }

        private void ViewWillLogImpression()
        {
            CommonTool.Log.log("ViewWillLogImpression");
        }

        private void ViewDidClose()
        {
            CommonTool.Log.log("ViewDidClose");
            // Passes the inherited rewardResult to the base handler.
            HandleOnAdClosed(rewardResult);
        }

        private void ViewDidClick()
        {
            CommonTool.Log.log("ViewDidClick");
        }
    }
}
