/*
 * A controller with no members of its own, so every behaviour comes from BaseAdViewCtr.
 */
using DG.Tweening;
using UnityEngine;

namespace AudienceNetwork
{
    public class FBNativeBannerViewCtr : BaseAdViewCtr
    {
    }
}
