/// <summary>The assets of models.</summary>
public class ModelAssetManager : AssetManager
{
    private static ModelAssetManager mSingleton;
    public static ModelAssetManager Singleton
    {
        get
        {
            if (mSingleton == null)
                mSingleton = new ModelAssetManager();
            return mSingleton;
        }
    }

    /// <summary>
    /// The Singleton getter builds the shared instance through this constructor on first access,
    /// which hands ResourceType.Model to AssetManager.
    /// </summary>
    public ModelAssetManager() : base(ResourceType.Model)
    {
    }
}
