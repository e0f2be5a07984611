/*
 * Unity entry component that ties the engine lifecycle to the Main framework. Awake runs
 * OnPreAppCreate, then Main.Start(this), then OnAppCreate. On quit, Main.Destroy runs before
 * OnAppQuit. Subclasses override the four empty virtual hooks to add their own setup and teardown
 * around those calls.
 */
using UnityEngine;
using Debuger;

public class AppBase : MonoBehaviour
{
    public bool isDebug = true;

    private void Awake()
    {
        GameStart();
    }


    private void GameStart()
    {
        OnPreAppCreate();

        Main.Start(this);
        OnAppCreate();
    }


    private void OnApplicationPause()
    {
        OnAppPause();
    }

    private void OnApplicationQuit()
    {
        Main.Destroy();

        OnAppQuit();
    }


    /// <summary>
    /// 第一个调用
    /// </summary>
    protected virtual void OnPreAppCreate()
    {


    }

    /// <summary>
    /// 第二次调用
    /// </summary>
    protected virtual void OnAppCreate()
    {


    }
    /// <summary>
    /// 当应用程序暂停时调用
    /// </summary>
    protected virtual void OnAppPause()
    {

    }
    /// <summary>
    /// 当应用程序退出是调用
    /// </summary>
    protected virtual void OnAppQuit()
    {

    }
}
