using UnityEngine;

/// <summary>A model loaded through its manager, held until Unload.</summary>
public class ModelAsset
{
    public ResLoadingState state = ResLoadingState.LOADSTATE_UNLOADED;
    AssetManager manager;
    string path;
    Object mainAsset;

    public ModelAsset(AssetManager mgr, string _path)
    {
        manager = mgr;
        path = _path;
        state = ResLoadingState.LOADSTATE_LOADING;
        // Lua may pass a nil path: no model then.
        mainAsset = path == null ? null : manager.Load(path);
        state = mainAsset == null ? ResLoadingState.LOADSTATE_UNLOADED : ResLoadingState.LOADSTATE_LOADED;
    }

    public Object GetMainAsset()
    {
        return mainAsset;
    }

    public void Unload()
    {
        if (state != ResLoadingState.LOADSTATE_LOADED)
            return;
        manager.Release(path);
        mainAsset = null;
        state = ResLoadingState.LOADSTATE_UNLOADED;
    }
}
