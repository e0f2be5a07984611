/*
 * Resolves file paths under Unity's streaming-assets folder and reads those files through a
 * coroutine on this singleton MonoBehaviour. The bytes are handed to a caller-supplied callback on
 * a later frame.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class AssetsLoader : SingletonMono<AssetsLoader>
{
    /// <summary>
    /// The result is streamingAssetsPath followed directly by path with no separator added, so path
    /// should start with "/"; for example "/cfg.bin" gives ".../StreamingAssets/cfg.bin".
    /// </summary>
    public string GetPath(string path)
    {
        string result = "file://" + Application.streamingAssetsPath + path;
        result = Application.streamingAssetsPath + path;
        return result;
    }
    
    public string GetPathExternal(string path)
    {
        string result = Application.streamingAssetsPath + path;
        result = Application.streamingAssetsPath + path;
        return result;
    }

    public void LoadBytes(string path, Action<byte[]> onComplete)
    {
        // Returns at once; onComplete runs later from the Load coroutine, which only runs while
        // this component's GameObject is active.
        StartCoroutine(Load(path, onComplete));
    }

    System.Collections.IEnumerator Load(string path, Action<byte[]> callback)
    {
        var p = GetPath(path);
        WWW www = new WWW(p);
        yield return www;
        // On error the log is written and the callback gets null.
        if (string.IsNullOrEmpty(www.error))
        {
            while (!www.isDone)
            {
                yield return null;
            }
            if (callback != null)
            {
                callback(www.bytes);
            }
        }
        else
        {
            Debug.LogError(www.error);
            if (callback != null)
            {
                callback(null);
            }
        }
    }
}
