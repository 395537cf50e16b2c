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
    	/// <summary>
    	/// Maps an ad type to its view controller by full type name, so renaming a controller class
    	/// breaks this without a compile error. Other ad types give null.
    	/// </summary>
    	public override Type GetViewType(AdIdTypeEnum adType)
    	{
    		string eventCtrType=null;
    		switch(adType)
    		{
    			case  AdIdTypeEnum.banner:
    			eventCtrType="AudienceNetwork.FBBannerViewCtr";
    			break;
    			case  AdIdTypeEnum.interstitial:
    			eventCtrType="AudienceNetwork.FBInterstitialViewCtr";
    			break;
    			case  AdIdTypeEnum.reward:
                eventCtrType = "AudienceNetwork.FBRewardViewCtr";
                break;
            case AdIdTypeEnum.native:
                eventCtrType = "AudienceNetwork.FBNativeViewCtr";
                break;
        }
        if (!string.IsNullOrEmpty(eventCtrType))
        {
            // Type.GetType returns null when the name does not resolve in this assembly.
            return Type.GetType(eventCtrType);
        }
    	    
            return null;
    	}

        public override AdSDkTypeEnum GetSdkType()
        {
            return AdSDkTypeEnum.FB;
        }

    }
}
