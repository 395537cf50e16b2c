/*
 * Passes GDPR consent on to a Unity Ads client obtained from UnityAdsClientFactory.
 */
using GoogleMobileAds.Common;
using GoogleMobileAds.Common.Mediation.UnityAds;
using GoogleMobileAds.Mediation;

namespace GoogleMobileAds.Api.Mediation.UnityAds
{
    using UnityEngine;

    // This class is used to communicate with the Unity Ads SDK.
    public class UnityAds
    {
        /// <summary>
        /// The static initializer creates this client when the class is first used, and every call
        /// after that shares it.
        /// </summary>
        public static readonly IUnityAdsClient client = GetUnityAdsClient();

        private static IUnityAdsClient GetUnityAdsClient()
        {
            return UnityAdsClientFactory.UnityAdsInstance();
        }

        public static void SetGDPRConsentMetaData(bool consent)
        {
            client.SetGDPRConsentMetaData(consent);
        }
    }
}
