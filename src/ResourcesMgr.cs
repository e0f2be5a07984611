using System.Collections.Generic;
using EZObjectPools;
using FishRun;
using UnityEngine;

/// <summary>
/// Loads assets from Resources. Battle prefabs come from one pool per path: a recycled UI copy
/// waits inactive in its UI layer, a world copy under the "ObjectPools" object.
/// </summary>
public class ResourcesMgr
{
    private static Dictionary<string, ObjectPool> _pools = new Dictionary<string, ObjectPool>();
    private static GameObject _poolRoot;

    public static T GetBattlePrefab<T>(string path, bool isUi) where T : Object
    {
        ObjectPool pool = GetPool(path, isUi);
        return pool == null ? null : pool.Get() as T;
    }

    /// <summary>
    /// Loads the prefab of a pool ahead of the battle.
    /// </summary>
    public void CachedPools<T>(string path, bool isUi) where T : Object
    {
        GetPool(path, isUi);
    }

    /// <summary>
    /// Destroys every pooled copy; the next battle starts new pools.
    /// </summary>
    public static void ReleasePools()
    {
        foreach (ObjectPool pool in _pools.Values)
        {
            pool.Clear();
        }
        _pools.Clear();
        if (_poolRoot != null)
        {
            Object.Destroy(_poolRoot);
        }
    }

    public static T Load<T>(string path) where T : Object
    {
        return Resources.Load<T>(path);
    }

    public static Sprite LoadSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// The icon of the paragraph tier the score falls in, "Textures/Division/<tier Id>", or its
    /// large form "Textures/Division/<tier Id>_big"; null for a score with no tier.
    /// </summary>
    public static Sprite GetDivisionSprite(int score, bool big = false)
    {
        Config.PlayerParagraphConfig config = Singleton<ConfigManager>.Instance.GetParagraphConfig(score);
        if (config == null)
        {
            return null;
        }
        return LoadSprite(string.Format(big ? "Textures/Division/{0}_big" : "Textures/Division/{0}", config.Id));
    }

    private static ObjectPool GetPool(string path, bool isUi)
    {
        ObjectPool pool;
        if (!_pools.TryGetValue(path, out pool))
        {
            GameObject template = Resources.Load<GameObject>(path);
            if (template == null)
            {
                return null;
            }
            if (!isUi && _poolRoot == null)
            {
                _poolRoot = new GameObject("ObjectPools");
            }
            pool = new ObjectPool(template, isUi ? null : _poolRoot.transform);
            _pools.Add(path, pool);
        }
        return pool;
    }
}
