using System;
using System.Collections.Generic;

namespace AdSdkGroup
{
    /// <summary>
    /// The placement list, as JsonUtility reads it from {"list":[...]}.
    /// </summary>
    [Serializable]
    public class ADSDkListConfig
    {
        public List<AdTypeConfig> list;
    }

    /// <summary>
    /// One placement: its ad type (AdIdTypeEnum), its sources and its cooldowns.
    /// </summary>
    [Serializable]
    public class AdTypeConfig
    {
        public string ad_placement_name;
        public int ad_type;
        public List<AdResource> ad_sources;
        public float interval_time;
        public int interval_times;
        public string used_days;
    }

    /// <summary>
    /// One ad network source of a placement; sdkType is filled from source_name.
    /// </summary>
    [Serializable]
    public class AdResource
    {
        public string source_name;
        public string ad_id;
        public int priority;
        public bool is_enable;
        public int sdkType;
    }

    /// <summary>
    /// The app id of each ad network, per platform.
    /// </summary>
    [Serializable]
    public class ADIdConfig
    {
        public string gp_id_android;
        public string gp_id_ios;
        public string fb_id_android;
        public string fb_id_ios;
        public string vungle_id_android;
        public string vungle_id_ios;
        public string unityads_id_android;
        public string unityads_id_ios;
    }
}
