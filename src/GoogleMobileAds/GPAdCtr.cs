namespace GoogleMobileAds
{
    /// <summary>
    /// The Google Mobile Ads network. It has no view controllers, so its sources are skipped.
    /// </summary>
    public class GPAdCtr : BaseAdSdkCtr
    {
        public override AdSDkTypeEnum GetSdkType()
        {
            return AdSDkTypeEnum.GP;
        }
    }
}
