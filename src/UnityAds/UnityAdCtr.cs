namespace UnityAds
{
    /// <summary>
    /// The Unity Ads network. It has no view controllers, so its sources are skipped.
    /// </summary>
    public class UnityAdCtr : BaseAdSdkCtr
    {
        public override AdSDkTypeEnum GetSdkType()
        {
            return AdSDkTypeEnum.Unity;
        }
    }
}
