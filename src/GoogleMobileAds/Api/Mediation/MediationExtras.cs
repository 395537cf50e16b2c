/*
 * Base class for per-network mediation options: a string dictionary of extras, plus native builder
 * class names for Android and iOS.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    /// <summary>
    /// Base class for mediation network extras.
    /// </summary>
    public abstract class MediationExtras
    {
        public MediationExtras()
        {
            // Extras starts as an empty dictionary rather than null. Subclasses may still replace
            // it through the protected setter.
            Extras = new Dictionary<string, string>();
        }

        public abstract string AndroidMediationExtraBuilderClassName { get; }

        public abstract string IOSMediationExtraBuilderClassName { get; }

        public Dictionary<string, string> Extras { get; protected set; }
    }
}
