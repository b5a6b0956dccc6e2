/*
 * Keeps a static cache of loaded AssetBundles keyed by asset path without extension. Two side maps
 * record the full key each name was registered with, one for .bytes entries and one for everything
 * else. getAB returns both the bundle and the recorded path, and the removal methods unload
 * bundles together with their loaded assets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CacheManager
{

    /// <summary>
    /// The first bundle added under a name is kept; later ones are ignored.
    /// </summary>
    static Dictionary<string, AssetBundle> _data = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// The latest registered key wins in both path maps.
    /// </summary>
    static Dictionary<string, string> types = new Dictionary<string, string>();
    static Dictionary<string, string> bytes = new Dictionary<string, string>();

    /// <summary>
    /// Unload(true) also destroys objects already loaded from each bundle.
    /// </summary>
    public static void allClear()
    {
        foreach (AssetBundle ab in _data.Values)
        {
            if (ab != null)
            {
                ab.Unload(true);
            }
        }
        _data.Clear();
        types.Clear();
        bytes.Clear();
    }

    /// <summary>
    /// Splits by extension: keys containing ".bytes" go to bytes, all others to types.
    /// </summary>
    public static void addAB(string key, AssetBundle ab)
    {
        string assetName = StringUtil.getPathNoExtensions(key);

        if (key.IndexOf(".bytes") == -1)
        {
            if (types.ContainsKey(assetName))
            {
                types[assetName] = key;
            }
            else
            {
                types.Add(assetName, key);
            }
        }
        else
        {
            if (bytes.ContainsKey(assetName))
            {
                bytes[assetName] = key;
            }
            else
            {
                bytes.Add(assetName, key);
            }
        }
        if (_data.ContainsKey(assetName))
        {
            return;
        }

        _data.Add(assetName, ab);
    }

    /// <summary>
    /// The key is lowercased before lookup. assetPath is null when no path was recorded, and the
    /// result is null when no bundle is cached.
    /// </summary>
    public static AssetBundle getAB(string key, out string assetPath, bool isTextAsset = false)
    {
        string assetName = key.ToLower();

        if (!isTextAsset)
        {
            types.TryGetValue(assetName, out assetPath);
        }
        else
        {
            bytes.TryGetValue(assetName, out assetPath);
        }
        
        if (_data.ContainsKey(assetName))
        {
            return _data[assetName];
        }

        return null;
    }

    /// <summary>
    /// Only the bundle entry is removed and unloaded; the path maps keep their entries.
    /// </summary>
    public static void removeAB(string key)
    {
        string assetName = key.ToLower();
        if (_data.ContainsKey(assetName))
        {
            AssetBundle ab = _data[assetName];
            _data.Remove(assetName);
            ab.Unload(true);
        }
    }
}
