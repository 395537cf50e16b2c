/// <summary>
/// A window's config entry.
/// </summary>
public class WinResConfig
{
    public static WinResConfig downloadWindow = new WinResConfig { name = "DownloadWindow" };

    public string name;
}

/// <summary>
/// The download window's messages.
/// </summary>
public enum DONWLOAD_EVENT
{
    GO_UPDATE = 1,
    REQUEST_UPDATE = 2,
}
