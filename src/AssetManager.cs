using System.Collections.Generic;
using UnityEngine;

/// <summary>Loads one type of resource through Resources.Load and shares each loaded asset, counting its users.</summary>
public class AssetManager
{
    public ResourceType resourceType;
    readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
    readonly Dictionary<string, int> users = new Dictionary<string, int>();

    public AssetManager(ResourceType type)
    {
        resourceType = type;
    }

    /// <summary>The asset at path, loaded on first use; null when there is none.</summary>
    public Object Load(string path)
    {
        Object asset;
        if (!assets.TryGetValue(path, out asset))
        {
            asset = Resources.Load(path);
            if (asset == null)
            {
                Debug.LogError(resourceType + " not found: " + path);
                return null;
            }
            assets[path] = asset;
            users[path] = 0;
        }
        users[path]++;
        return asset;
    }

    /// <summary>One user fewer; the last one unloads the asset.</summary>
    public void Release(string path)
    {
        if (--users[path] > 0)
        {
            return;
        }
        Object.Destroy(assets[path]);
        assets.Remove(path);
        users.Remove(path);
    }
}
