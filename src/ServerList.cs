using System;
using UnityEngine;

/// <summary>
/// The server list's fields that the game reads.
/// </summary>
[Serializable]
public class ServerListConfig
{
    public string app_version;
}

/// <summary>
/// The server list that the game downloads; the download hands its JSON text to Load.
/// </summary>
public class ServerList : SingletonTemplate<ServerList>
{
    public ServerListConfig config;

    public void Load(string json)
    {
        config = JsonUtility.FromJson<ServerListConfig>(json);
    }

    /// <summary>
    /// The app version that the server list announces.
    /// </summary>
    public string GetAppBigVersion()
    {
        return config.app_version;
    }
}
