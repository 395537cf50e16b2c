/*
 * Loads and shows a Facebook Audience Network rewarded video for the placement. LoadAd resets the
 * result to fail and wires the SDK's load, failure, completion and close events. Completion marks
 * success, and the close passes the recorded result to the base class. So load then close reports
 * fail, while load, complete, close reports success.
 */
using FairyGUI;

namespace AudienceNetwork
{
    public class FBRewardViewCtr : BaseAdViewCtr
    {
        private RewardedVideoAd adView;

        // Single instance for each ad
        public override void LoadAd(GComponent nativeParent = null)
        {
            base.LoadAd(nativeParent);
            // A new video earns nothing until it completes.
            SetResult(AdRewardResult.fail);

            // A new RewardedVideoAd for each load, tied to this object; Destroy disposes the
            // current one.
            adView = new RewardedVideoAd(placementId);
            adView.Register(gameObject);
            adView.RewardedVideoAdDidLoad += HandleOnAdLoaded;
            adView.RewardedVideoAdDidFailWithError += HandleOnAdFailedToLoad;
            adView.RewardedVideoAdComplete += HandleOnAdCompleted;
            adView.RewardedVideoAdDidClose += HandleOnAdClosed;
            adView.LoadAd();
        }

        public override bool RealShow(GComponent nativeParent = null)
        {
            base.RealShow(nativeParent);
            // Shows only when loaded; otherwise the result is the isShowing that base.RealShow
            // left.
            if (IsLoad() && adView != null)
            {
                isShowing = true;
                CommonTool.Log.log(sdkType + " really showAd:" + placementName);
                adView.Show();
            }

            return isShowing;
        }

        /// <summary>
        /// Does nothing: a playing video ends only by closing.
        /// </summary>
        public override void Hide()
        {
        }

        public override void Destroy()
        {
            base.Destroy();
            if (adView != null)
            {
                adView.Dispose();
                adView = null;
            }
        }

        private void HandleOnAdLoaded()
        {
            CommonTool.Log.log("RewardedVideoAdDidLoad");
            HandleOnAdLoad();
        }

        private void HandleOnAdFailedToLoad(string error)
        {
            CommonTool.Log.err(error);
            HandleOnAdLoadFailed();
        }

        /// <summary>
        /// The completed video earns the reward, which the close then reports.
        /// </summary>
        private void HandleOnAdCompleted()
        {
            SetResult(AdRewardResult.success);
        }

        private void HandleOnAdClosed()
        {
            CommonTool.Log.log("RewardedVideoAdDidClose");
            // This calls the base class's overload that takes a result, not this parameterless
            // handler.
            HandleOnAdClosed(rewardResult);
        }
    }
}
