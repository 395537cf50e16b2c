using UnityEngine;

public class BaseConfig
{
    public static BaseConfig mSingleton = new BaseConfig();

    /// <summary>
    /// The installed app's version.
    /// </summary>
    public string GetAppBigVersion()
    {
        return Application.version;
    }
}
