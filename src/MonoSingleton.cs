using UnityEngine;

/// <summary>
/// SingletonMono with a lower-case accessor.
/// </summary>
public class MonoSingleton<T> : SingletonMono<T> where T : MonoBehaviour
{
    public static T instance
    {
        get { return Instance; }
    }
}
