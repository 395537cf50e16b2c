// Stand-in for the Google Mobile Ads mediation adapters: the Vungle extras' base class and the
// Unity Ads client, which keeps the consent it is given instead of passing it to a native SDK.
namespace GoogleMobileAds.Api.Mediation.Vungle
{
    public abstract class VungleMediationExtras : MediationExtras
    {
        public override string IOSMediationExtraBuilderClassName
        {
            get { return "VungleExtrasBuilder"; }
        }
    }
}

namespace GoogleMobileAds.Common.Mediation.UnityAds
{
    public interface IUnityAdsClient
    {
        void SetGDPRConsentMetaData(bool consent);
    }
}

namespace GoogleMobileAds.Mediation
{
    using GoogleMobileAds.Common.Mediation.UnityAds;

    public class UnityAdsClientFactory
    {
        public static IUnityAdsClient UnityAdsInstance()
        {
            return new UnityAdsClient();
        }

        /// <summary>Keeps the consent that the game gives.</summary>
        public class UnityAdsClient : IUnityAdsClient
        {
            public bool? Consent;

            public void SetGDPRConsentMetaData(bool consent)
            {
                Consent = consent;
            }
        }
    }
}
