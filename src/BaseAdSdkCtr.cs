using System.Collections.Generic;

public class BaseAdSdkCtr
{
    private string appIdAos;
    private string appIdIos;
    public string appId;

    private Dictionary<string, BaseAdViewCtr> adViewCtrs;

    /// <summary>
    /// prograss start
    /// </summary>
    public virtual void Init(string appIdAos, string appIdIos)
    {
        adViewCtrs = new Dictionary<string, BaseAdViewCtr>();
        SetAppId(appIdAos, appIdIos);
    }

    public virtual AdSDkTypeEnum GetSdkType()
    {
        return AdSDkTypeEnum.Invalid;
    }

    private void SetAppId(string appIdAos, string appIdIos)
    {
        this.appIdAos = appIdAos;
        this.appIdIos = appIdIos;

#if UNITY_ANDROID
        appId = appIdAos;
#elif UNITY_IOS
            appId = appIdIos;
#endif
    }

    public virtual System.Type GetViewType(AdIdTypeEnum adType)
    {
        return null;
    }
}
