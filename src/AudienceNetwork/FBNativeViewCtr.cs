/*
 * Loads a Facebook Audience Network native ad for the placement and shows it in a FairyGUI
 * placeholder. LoadAd creates the NativeAd, ties it to this object and passes its load result to
 * the base class's handlers. RealShow shows it only while the ad exists and the native view is
 * valid, and returns whether it is showing.
 */
using FairyGUI;

namespace AudienceNetwork
{
    /// <summary>
    /// Shows the loaded native ad in the bound FairyGUI placeholder.
    /// </summary>
    public class FBNativeViewCtr : BaseAdViewCtr
    {
        private NativeAd nativeAd;

        public override void LoadAd(GComponent nativeParent = null)
        {
            base.LoadAd(nativeParent);

            // Each load creates a new NativeAd; Destroy disposes the current one.
            nativeAd = new NativeAd(placementId);
            nativeAd.Register(gameObject);
            nativeAd.NativeAdDidLoad += HandleOnAdLoaded;
            nativeAd.NativeAdDidFailWithError += HandleOnAdFailedToLoad;
            nativeAd.LoadAd();
        }

        public override bool RealShow(GComponent nativeParent = null)
        {
            base.RealShow(nativeParent);
            // Show binds the placeholder only after this succeeds, so bind it here first.
            SetNativeParent(nativeParent);
            // When either check fails, the returned isShowing is whatever base.RealShow left.
            if (nativeAd != null && baseNative.IsValid())
            {
                isShowing = true;
                CommonTool.Log.log(sdkType + " really showAd:" + placementName);
                baseNative.Show();
            }

            return isShowing;
        }

        public override void Hide()
        {
            base.Hide();
            // After the base class hides, the native view itself is hidden too.
            baseNative.Hide();
        }

        public override void Destroy()
        {
            base.Destroy();
            if (nativeAd != null)
            {
                nativeAd.Dispose();
                // With the field null, a later RealShow skips showing.
                nativeAd = null;
            }
        }

        private void HandleOnAdLoaded()
        {
            CommonTool.Log.log("NativeAdDidLoad");
            HandleOnAdLoad();
        }

        private void HandleOnAdFailedToLoad(string error)
        {
            CommonTool.Log.err(error);
            HandleOnAdLoadFailed();
        }
    }
}
