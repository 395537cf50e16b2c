namespace VungleAdSdk
{
    /// <summary>
    /// The Vungle network. It has no view controllers, so its sources are skipped.
    /// </summary>
    public class VungleAdCtr : BaseAdSdkCtr
    {
        public override AdSDkTypeEnum GetSdkType()
        {
            return AdSDkTypeEnum.Vungle;
        }
    }
}
