/*
 * Tells a shared ad framework which controller class shows each kind of FB ad, and which SDK type
 * it represents. SdkVersion.Build always returns a fixed string. GetViewType resolves controllers
 * by type name at run time, so an unlisted kind gives null.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace AudienceNetwork
{
    


    public class SdkVersion
    {
        public static string Build
        {
            get { return "5.1.0"; }
        }
    }
    

    public class FBAdCtr : BaseAdSdkCtr
    {
    	public override Type GetViewType(AdIdTypeEnum adType)
    	{
    		// Stays null for any enum value not in the switch, which makes the method return null.
    		string viewCtrType=null;
    		switch(adType)
    		{
    			case  AdIdTypeEnum.banner:
    			viewCtrType="AudienceNetwork.FBBannerViewCtr";
    			break;
    			case  AdIdTypeEnum.interstitial:
    			viewCtrType="AudienceNetwork.FBInterstitialViewCtr";
    			break;
    			case  AdIdTypeEnum.reward:
                viewCtrType = "AudienceNetwork.FBRewardViewCtr";
                break;
            case AdIdTypeEnum.native:
                viewCtrType = "AudienceNetwork.FBNativeViewCtr";
                break;
        }
        if (!string.IsNullOrEmpty(viewCtrType))
        {
            // A name without an assembly is looked up only in the calling assembly and mscorlib,
            // so renaming or moving a controller class returns null rather than failing to
            // compile.
            return Type.GetType(viewCtrType);
        }
    	    
            return null;
    	}

        public override AdSDkTypeEnum GetSdkType()
        {
            return AdSDkTypeEnum.FB;
        }

    }
}
