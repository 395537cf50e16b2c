/*
 * Shared types for the Audience Network ad bridge: ad placement and size choices, the ad-settings
 * contract, and callback delegates for interstitial, rewarded video, native and banner-view ads.
 * Each ad kind has a public callback, either with no parameters or with an error string. It also
 * has an internal External version of each, which adds an int uniqueId parameter.
 */
using UnityEngine;

namespace AudienceNetwork
{
    internal enum NativeAdType
    {
        NativeAd,
        NativeBannerAd
    };

    /// <summary>
    /// CUSTOM is listed first, so it has the value 0 and is the default of an uninitialised
    /// AdPosition.
    /// </summary>
    public enum AdPosition
    {
        CUSTOM,

        TOP,

        BOTTOM,
    }

    public enum AdSize
    {
        BANNER_HEIGHT_50,

        BANNER_HEIGHT_90,

        RECTANGLE_HEIGHT_250,
    }

    /// <summary>
    /// This interface is internal, so only code in this assembly can implement or call these
    /// settings operations.
    /// </summary>
    internal interface IAdSettingsBridge
    {
        void addTestDevice(string deviceID);
        void setUrlPrefix(string urlPrefix);
        void setIsChildDirected(bool childDirected);

        string getBidderToken();
    }

    public delegate void FBInterstitialAdBridgeCallback();

    /// <summary>
    /// This is the internal form of FBInterstitialAdBridgeCallback with an int uniqueId added. The
    /// other External delegates below follow the same pattern.
    /// </summary>
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    public delegate void FBInterstitialAdBridgeErrorCallback(string error);

    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);

    public delegate void FBRewardedVideoAdBridgeCallback();

    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);

    internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
}
