using UnityEngine;

/// <summary>
/// Loads assets by resource path ("ui/mainUI/mainUI", "data/pb"): from the downloaded bundles in
/// CacheManager when they hold "assets/res/" + path, otherwise from Resources.
/// </summary>
public class ResLoader
{
    const string BUNDLE_ROOT = "assets/res/";

    public static T load<T>(string path) where T : Object
    {
        return loadGameRes<T>(path);
    }

    public static Object loadGameRes(string path)
    {
        return loadGameRes<Object>(path);
    }

    public static T loadGameRes<T>(string path) where T : Object
    {
        string assetPath;
        // Text assets are listed under their .bytes name, everything else under its own.
        AssetBundle ab = CacheManager.getAB(BUNDLE_ROOT + path, out assetPath, typeof(T) == typeof(TextAsset));
        if (ab != null && assetPath != null)
        {
            return ab.LoadAsset<T>(assetPath);
        }
        return Resources.Load<T>(path);
    }

    public static GameObject loadAndInstantiate(string path)
    {
        return Object.Instantiate(loadGameRes<GameObject>(path));
    }

    public static void unload(Object asset)
    {
        if (asset != null)
        {
            Resources.UnloadAsset(asset);
        }
    }
}
