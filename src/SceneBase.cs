/*
 * Base scene controller that walks a scene through SceneStatus states. A subclass calls
 * SetHostScene to start. If that Unity scene is already active, creation completes at once.
 * Otherwise the default loading UI is shown, LoadingScene and then the target scene load
 * asynchronously, and completion waits until Unity reports the target as active. Update moves
 * CREATION_COMPLETE to ACTIVED once canActiveScene allows, closing the loading UI; Destroy closes
 * UIs recorded through AddUIToCurrentScene and unregisters from Main.
 */
using System;
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using FishRun;
using Framework.UI;
using Utils;

public abstract class SceneBase : IUpdate
{
    private string _name;
    private bool _needChange;
    /// <summary>
    /// Starts as ACTIVED, so Update does nothing until SetHostScene sets INIT and the load sequence
    /// reaches CREATION_COMPLETE.
    /// </summary>
    private SceneStatus _status = SceneStatus.ACTIVED;

    protected SceneBase()
    {

    }

    private System.Collections.Generic.Dictionary<System.Type, UIBase> sceneUIDic =
        new System.Collections.Generic.Dictionary<Type, UIBase>();

    public string name
    {
        get { return _name; }
    }

    public SceneStatus status
    {
        get { return _status; }
        // Every transition is logged as a warning together with the frame number.
        private set
        {
            _status = value;
            UnityEngine.Debug.LogWarningFormat(
                "---------------->  scene statu = {0}  frame = {1}", value
                , UnityEngine.Time.frameCount);
        }
    }

    /// <summary>
    /// Overriding this holds the scene at CREATION_COMPLETE; Update checks it on each call and
    /// activates the scene on the first call where it is true.
    /// </summary>
    protected virtual bool canActiveScene
    {
        get { return true; }
    }

    //当前小场景中由GameProxy直接创建的ui使用该方法来缓存，当小场景销毁时，自动关闭之
    public void AddUIToCurrentScene(Type uiType, UIBase ui)
    {
        // Only the first UI per type is kept; later ones with the same type are ignored.
        if (!sceneUIDic.ContainsKey(uiType))
            sceneUIDic[uiType] = ui;
    }

    protected void SetHostScene()
    {
        SetHostScene("LogicScene");
    }

    protected void SetHostScene(string name)
    {
        _name = name;
        status = SceneStatus.INIT;
        string activeName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        // Already in the target scene: no loading UI or scene load is needed.
        if (_name == activeName)
        {
            _needChange = false;
        }
        else
        {
            _needChange = true;
            if (_name != "LogicScene")
            {
                AddPreLoadAsset(_name);
            }
        }

        ShowLoading();
    }

    protected void AddPreLoadAsset(string astName)
    {
    }

    private void ShowLoading()
    {
        status = SceneStatus.LOADING;
        if (_needChange)
        {
            UIManager.Show<DefaultLoadingUI, DefaultLoadingMediator>(UILayer.TOP_LAYER, false);
            // The intermediate LoadingScene loads first; LoadPreAssets follows once it finishes.
            Main.appBase.StartCoroutine(LoadNullScene());
        }
        else
        {
            LoadPreAssets();
        }
    }

    protected void LoadPreAssets()
    {
        PreAssetLoadComplete();
    }

    private void PreAssetLoadComplete()
    {
        if (_needChange)
        {
            Main.appBase.StartCoroutine(LoadChangeScene());
        }
        else
        {
            SceneCreateComplete();
        }
    }

    private IEnumerator LoadNullScene()
    {
        yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("LoadingScene");
        LoadPreAssets();
    }

    private IEnumerator LoadChangeScene()
    {
        // Subscribing before the load starts keeps the activation event from being missed.
        UnityEngine.SceneManagement.SceneManager.activeSceneChanged += UnitySceneActived;
        yield return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(_name);
    }

    private void UnitySceneActived(Scene arg0, Scene arg1)
    {
        // Events for other scenes are ignored, and the handler stays subscribed until the target
        // becomes active.
        if (arg1.name == this.name)
        {
            UnityEngine.SceneManagement.SceneManager.activeSceneChanged -= UnitySceneActived;
            SceneCreateComplete();
        }
    }

    private void SceneCreateComplete()
    {
        status = SceneStatus.CREATION_COMPLETE;
        OnCreateComplete();
    }

    private void SceneActived()
    {
        status = SceneStatus.ACTIVED;
        OnSceneActived();
        CloseLoading();
    }

    protected void CloseLoading()
    {
        // Mirrors ShowLoading, which only showed the loading UI when a scene change was needed.
        if (_needChange)
        {
            UIManager.Close<DefaultLoadingUI>();
        }
    }

    public void Initialize()
    {
        Main.AddProcess(this);
        OnCreate();
    }

    public void Destroy()
    {
        foreach (var type in sceneUIDic.Keys)
        {
            UIManager.Close(type);
        }

        sceneUIDic.Clear();

        OnDestroy();
        Main.RemoveProcess(this);
    }

    public void Update()
    {
        if (status == SceneStatus.CREATION_COMPLETE 
            && canActiveScene)
        {
            // Runs once, because SceneActived sets ACTIVED and the condition fails on later calls.
            SceneActived();
        }

        OnUpdate();
    }

    protected void SendNotification(string notificationName, object body = null, string type = null)
    {
        AppFacade.SendNotification(notificationName, body, type);
    }


    protected virtual void OnCreate()
    {
    }

    protected virtual void OnCreateComplete()
    {
    }

    protected virtual void OnSceneActived()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    protected virtual void OnUpdate()
    {
    }
}
