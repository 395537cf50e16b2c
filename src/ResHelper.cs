using UnityEngine;

public static class ResHelper
{
    public static Texture2D LoadTexture(string name)
    {
        return Resources.Load<Texture2D>(name);
    }

    /// <summary>With cache the object is only deactivated, so it stays for reuse; without, it is destroyed.</summary>
    public static void DestroyGameObjectNoRef(GameObject go, bool cache)
    {
        if (cache)
        {
            go.SetActive(false);
        }
        else
        {
            Object.Destroy(go);
        }
    }
}
