namespace GoogleMobileAds.Api.Mediation.Vungle
{
    /// <summary>
    /// Vungle rewarded video mediation extras.
    /// </summary>
    public class VungleRewardedVideoMediationExtras : VungleMediationExtras
    {
        /// <summary>
        /// Returns the Android mediation extras class name.
        /// </summary>
        public override string AndroidMediationExtraBuilderClassName
        {
            // This class name is a plain string, so a typo in it is not caught at compile time.
            get { return "com.google.unity.mediation.vungle.VungleUnityRewardedVideoExtrasBuilder"; }
        }
    }
}
