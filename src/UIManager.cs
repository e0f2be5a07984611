/*
 * Manages screen UI through static state. Init finds the scene's UIRoot, sets up its camera,
 * canvas scaler and six layer transforms, and must run before Show. Show returns an open instance,
 * revives a closed one, or instantiates a prefab from Resources named by the type's RESOURCE_NAME
 * field. It then records the UI as open, optionally adds it to the current scene, binds an
 * optional PureMVC mediator and appends it to its layer's list, whose positions are passed to
 * SetIndex. Close unbinds the mediator and keeps the instance for reuse. LoadViewMediator builds
 * view–mediator pairs separately, and a small pool stacks floating tips.
 */
using Framework;
using Framework.Utils;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using System.Linq;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class UIManager {

    private static GameObject _root = null;
    private static EventSystem _eventSystem = null;
    private static Camera _uiCamera = null;
    private static Canvas _uiScreen = null;
    private static CanvasScaler _uiScaler = null;
    public static GameObject UIRoot { get { return _root; } }
    public static EventSystem eventSystem { get { return _eventSystem; } }
    public static Camera UICamera { get { return _uiCamera; } }

    public static Canvas UIScreen { get { return _uiScreen; } }

    public static CanvasScaler UIScaler { get { return _uiScaler; } }
    /// <summary>
    /// Caches the scale from screen pixels to reference units. The value 0 means not yet computed,
    /// and nothing resets it later.
    /// </summary>
    private static float _offset = 0.0f;
    public static float offset {
        get {
            if (_offset == 0f) {
                // Blends the width and height ratios by matchWidthOrHeight. With a 1920x1080
                // reference, a 1280x720 screen and a match of 0.5, the result is 1280/1920*0.5 +
                // 720/1080*0.5 = 0.667.
                _offset  = Screen.width / UIScaler.referenceResolution.x * (1.0f - UIScaler.matchWidthOrHeight)
                    + Screen.height / UIScaler.referenceResolution.y * UIScaler.matchWidthOrHeight;
            }
            return _offset;
        }
    }
    //屏幕宽高,应用canvasscaler的缩放系数
    public static float screenWidth {
        get {
            if (_uiScreen == null)
            {
                return 0f;
            }

            // Dividing pixelRect by scaleFactor gives the size in canvas units; the property
            // returns 0 until Init assigns the canvas.
            return _uiScreen.pixelRect.width / _uiScreen.scaleFactor;
        }
    }

    public static float screenHeight {
        get {
            if(_uiScreen == null)
            {
                return 0f;
            }
            return _uiScreen.pixelRect.height / _uiScreen.scaleFactor;
        }
    }

    /// <summary>
    /// 指针是否在ui上
    /// </summary>
    public static bool isHot {
        get {
            return UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject();
        }
    }

    /// <summary>
    /// The open and closed dictionaries hold at most one instance per UI type between them: Close
    /// moves an instance from open to closed, and Show moves it back. A UI's position in its layer
    /// list here is the index RefreshDepth passes to SetIndex.
    /// </summary>
    private static Dictionary<UILayer, RectTransform> _layers = new Dictionary<UILayer, RectTransform>();
    //当前打开的UI
    private static Dictionary<Type, UIBase> _openUIDic = new Dictionary<Type, UIBase>();
    //当前打开的UI对应的medaitor
    private static Dictionary<UIBase, Mediator> _mediatorDic = new Dictionary<UIBase, Mediator>();
    //已经被关闭的UI
    private static Dictionary<Type, UIBase> _closedUIDic = new Dictionary<Type, UIBase>();
    //实时显示层级关系的数据结构
    private static Dictionary<UILayer, List<UIBase>> _openUIByLayer = new Dictionary<UILayer, List<UIBase>>();
    //保存记录的栈
    private static Stack<List<UIBase>> _cacheQueue = new Stack<List<UIBase>>();

    /// <summary>
    /// 初始化,载入prefab
    /// </summary>
    public static void Init() {
        // Repeated calls return here once _root is set. Destroy leaves _root set, so a later Init
        // also returns here without re-adding layers.
        if (_root != null)
            return;

 
        //挂载在场景中的UIRoot中
        _root = GameObject.Find("UIRoot");
        if (_root == null) {
            Debug.LogError("场景中缺少UIRoot!");
            return;
        }

        GObjectFindTool tool = GObjectFindTool.Create(_root);
        //从预制体中挂载相机
        _uiCamera =  tool.GetComponent<Camera>("UICamera");
        // With depth-only clearing, the UI camera draws over what other cameras rendered.
        _uiCamera.clearFlags = CameraClearFlags.Depth;
        _uiScreen = _root.GetComponent<Canvas>();
        _uiScaler = _root.GetComponent<CanvasScaler>();
        _uiScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
        float width = screenWidth;
        float height = screenHeight;
        if (width != 0f && height != 0f)
        {
            // Uses the short side over the long side, so a 1080x1920 portrait screen and a
            // 1920x1080 landscape screen both give 0.5625.
            float referenceWidth = width > height ? height / width : width/ height;
            _uiScaler.matchWidthOrHeight = referenceWidth;
        }

        _eventSystem = tool.GetComponent<EventSystem>("EventSystem");

        // HUD sits at z +1 and base at 0; from windowLayer onward each layer steps another 5000
        // units negative.
        AddUILayer(UILayer.HUD_LAYER,tool.GetComponent<RectTransform>("HUDlayer"),1.0f);
        AddUILayer(UILayer.BASE_LAYER ,tool.GetComponent<RectTransform>("baseLayer"),0.0f);
        AddUILayer(UILayer.WINDOW_LAYER ,tool.GetComponent<RectTransform>("windowLayer"),-5000.0f);
        AddUILayer(UILayer.MODE_LAYER ,tool.GetComponent<RectTransform>("modeLayer"),-10000.0f);
        AddUILayer(UILayer.TOP_LAYER,tool.GetComponent<RectTransform>("topLayer"),-15000.0f);
        AddUILayer(UILayer.SYS_LAYER, tool.GetComponent<RectTransform>("SysLayer"), -20000.0f);
    }

    /// <summary>
    /// Clears only the bookkeeping. It keeps _root and the camera references, and it neither
    /// destroys instances nor removes registered mediators.
    /// </summary>
    public static void Destroy()
    {
        _layers.Clear();
        _openUIByLayer.Clear();
        _openUIDic.Clear();
        _mediatorDic.Clear();
        _closedUIDic.Clear();
        _cacheQueue.Clear();
    }

    public static TUi Show<TUi, TMediator>(UILayer layer = UILayer.BASE_LAYER,bool isAddCurScene = true)
        where TUi:UIBase
        where TMediator:Mediator
    {
          return Show<TUi>(typeof(TMediator),layer,isAddCurScene);
    }

    public static T Show<T>(Type mediatorType,UILayer layer = UILayer.BASE_LAYER, bool isAddCurScene = true) where T : UIBase
    {
        return Show(typeof(T),mediatorType, layer, isAddCurScene) as T;
    }

    public static T Show<T>(UILayer layer = UILayer.BASE_LAYER, bool isAddCurScene = true) where T : UIBase
    {
        return Show(typeof(T), null, layer, isAddCurScene) as T;
    }

    public static UIBase Show(Type uiType,Type mediatorType = null,UILayer layer = UILayer.BASE_LAYER, bool isAddScene = true)
    {
        // Returns null before Init.
        if (_root == null)
        {
            Debug.Log("uiroot尚未初始化");
            return null;
        }

        UIBase ui = null;
        // For an already open UI the layer and mediator arguments are ignored.
        if (_openUIDic.TryGetValue(uiType,out ui))
        {
            Debug.LogWarningFormat("UI:{0} is already opened!", uiType);
            return ui;
        }

        // A closed instance is reused under the given layer, with its layer list entry and index.
        if (_closedUIDic.TryGetValue(uiType, out ui))
        {
            ui.SetParent(GetLayerTransform(layer));
            // A new mediator instance is bound each time, because Close removed the previous one.
            ViewRelative(uiType, ui, mediatorType, isAddScene);
            ChangeLayerData(layer, ui);
            return ui;
        }

        ui = Create(uiType);
        if (ui == null)
        {
            return null;
        }
        ui.SetParent(GetLayerTransform(layer));

        ViewRelative(uiType, ui, mediatorType, isAddScene);
        ChangeLayerData(layer,ui);
        return ui;
    }

    /// <summary>
    /// 不调用频繁的字符串拼接
    /// 仅供ui工具用
    /// </summary>
    public static UIBase Create(Type uiType)
    {



        // Every UI type needs a static field named RESOURCE_NAME; without it GetField returns null
        // and this line throws.
        var rname = uiType.GetField("RESOURCE_NAME").GetValue(null).ToString();


        UIBase ui = null;
        // For example, RESOURCE_NAME "Shop" loads "Prefabs/UI/Shop".
        GameObject prefab = Resources.Load<GameObject>("Prefabs/UI/" + rname);

        if (prefab == null) {
            Debug.LogErrorFormat("UI:{0} does not exist!", rname);
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab);
        go.name = rname;
        // The UI component is added at runtime, so the prefab need not carry it.
        Component component = go.AddComponent(uiType);
        ui = component as UIBase;

        return ui;
    }

    public static T Create<T>() where T : UIBase
    {
        return Create(typeof(T)) as T;
    }

    private static void ViewRelative(Type uitype,UIBase view, Type mediatortype, bool isAddToCurScene)
    {
        // The UI is recorded as open before its mediator is bound, and it is activated last, after
        // the mediator exists.
        _openUIDic[uitype] = view;

        //添加到当前场景
        if (Main.currentScene != null && isAddToCurScene)
        {
            Main.currentScene.AddUIToCurrentScene(uitype, view);
        }
        BindMediator(view, mediatortype);
        view.gameObject.SetActive(true);
    }

    private static void ChangeLayerData(UILayer layer,UIBase ui,bool remove = false)
    {


        // UIs on NONE are not tracked: they get no SetIndex call, and their uiLayer is left
        // unchanged.
        if (layer == UILayer.NONE)
            return;

        List<UIBase> storage = null;
        if (_openUIByLayer.ContainsKey(layer))
        {
            storage = _openUIByLayer[layer];
        }

        // Close reads uiLayer to find the list to remove the UI from.
        ui.uiLayer = layer;
        if (remove)
        {
            if (storage == null || !storage.Contains(ui))
                return;
            storage.Remove(ui);
        }
        else
        {
            if(storage == null)
            {
                storage = new List<UIBase>();
                _openUIByLayer.Add(layer, storage);
            }

            // Re-adding a UI moves it to the end of the list, which gives it the highest index.
            // For example, [A,B,C] with A re-added becomes [B,C,A].
            if (!storage.Contains(ui))
            {
                storage.Add(ui);
            }
            else
            {
                storage.Remove(ui);
                storage.Add(ui);
            }
        }

        // Removals also renumber, so the remaining UIs close the gap: removing B from [A,B,C]
        // gives A index 0 and C index 1.
        RefreshDepth(layer);
    }

    private static void RefreshDepth(UILayer layer)
    {
        List<UIBase> list = null;
        if (_openUIByLayer.TryGetValue(layer,out list))
        {
            for (int i = 0; i < list.Count;i++)
            {
                list[i].SetIndex(i);
            }
        }
    }

    //提供 AppFacade.cs 调用，用以加载视图
    public static VMPair<TV,TM> LoadViewMediator<TV, TM>(Transform parent = null) where TV : UIBase where TM : Mediator
    {

        Type uitype = typeof(TV);
        Type mediatortype = typeof(TM);

        GameObject view;
        //先看场景中是否包含 如果有则使用场景中的，如果没有则加载并实例化一个新的；
        string name = uitype.GetField("RESOURCE_NAME").GetValue(null).ToString();

        // An empty RESOURCE_NAME gives a bare GameObject named after the type. Otherwise an
        // existing object with that name is adopted before any load from Prefabs/View;
        // GameObject.Find matches active objects only.
        if (!name.Equals(string.Empty))
        {
            GameObject item = GameObject.Find(name);

            if (item != null)
                view = item;
            else {
                GameObject prefab = Resources.Load<GameObject>("Prefabs/View/" + name);
                view = GameObject.Instantiate(prefab);
                view.name = name;
            }
               
        }else {
            // 没有预制体是会出现这种情况
            view = new GameObject(uitype.Name);
        }

        // Views made here are not recorded in the open dictionary or any layer list, so Show and
        // Close do not see them; CloseViewMediator takes them down instead.
        Component component = view.AddComponent(uitype);
        TV ui = component as TV;

        ui.SetParent(parent);
        // The mediator type needs a constructor that takes the view as its single argument.
        TM mediator = System.Activator.CreateInstance(mediatortype, new System.Object[] { ui }) as TM;

        AppFacade.RegisterMediator(mediator);

        return new VMPair<TV, TM>() { View = ui ,Mediator = mediator};
    }

    /// <summary>
    /// 按传入的mediatorname关闭UIBase
    /// 
    /// </summary>
    public static void CloseViewMediator(string name)
    {
        // Finds the view through the mediator name. GameObject.Destroy takes effect at the end of
        // the frame, so the view is also deactivated to hide it at once.
        IMediator mediator = AppFacade.RetrieveMediator(name);
        UIBase ui =  mediator.ViewComponent as UIBase;
        GameObject go = ui.gameObject;
        GameObject.Destroy(go);
        go.SetActive(false);

        AppFacade.RemoveMediator(mediator.MediatorName);
    }

    public static void Close<T>() where T : UIBase
    {
        Close(typeof(T));
    }

    public static void Close(Type uiType)
    {
        UIBase ui = null;
        // The instance is deactivated rather than destroyed, so the next Show of this type reuses
        // it.
        if (_openUIDic.TryGetValue(uiType, out ui))
        {
            UnBindMediator(ui);
            _openUIDic.Remove(uiType);
            _closedUIDic[uiType] = ui;
            ui.gameObject.SetActive(false);
            // Uses the layer recorded when the UI was shown.
            ChangeLayerData(ui.uiLayer, ui,true);
        }
        else {
            Debug.LogWarningFormat("UI:{0} is already closed!", uiType);
        }
    }

    public static RectTransform GetLayerTransform(UILayer layer)
    {
        RectTransform temp = null;
        // An unknown layer falls back to the UIRoot transform, with a log message.
        _layers.TryGetValue(layer,out temp);
        if (temp == null) {
            temp = _root.GetComponent<RectTransform>();
            Debug.LogFormat("{0}  UI层不存在", layer);
        }
        return temp;
    }

    private static void AddUILayer(UILayer layer, RectTransform layerTransform,float z) {

        //因为canvas的root在custom下进行了特殊设置
        // 进入这个层 采用拉伸 或填充前景
        // 该方式一定进入才有意义
        FitScreen(layerTransform);

        _layers[layer] = layerTransform;
        // Only z is set here, because FitScreen has already zeroed the anchored x and y.
        layerTransform.anchoredPosition3D = new Vector3(0f,0f,z);


    }

    /// <summary>
    /// worldSpace UI 相机与世界转换
    /// </summary>
    public static Vector3 WorldPosToUIPos(Vector3 worldPos, Camera bindCam = null)
    {
        if(bindCam == null)
        {
            // Camera.main is used when no camera is given.
            bindCam = Camera.main;
        }
        var scenePos = RectTransformUtility.WorldToScreenPoint(bindCam, worldPos);

        // Dividing by offset converts screen pixels to reference units: with offset 0.667, screen
        // x 640 becomes 960.
        return new Vector3 (scenePos.x/offset,scenePos.y/offset,0f);
    }
    /// <summary>
    /// worldSpace  
    /// </summary>
    public static Vector3 UIWorldPosToScreenPos(Vector3 uiPos)
    {
        // Uses the UI camera, so uiPos must be a world position in the UI canvas's space.
        var scenePos = RectTransformUtility.WorldToScreenPoint(UICamera, uiPos);

        return new Vector3(scenePos.x / offset, scenePos.y / offset,0f);
    }

    public static void FitScreen(RectTransform rtf)
    {
        // Stretches the rect to fill its parent: anchors 0 to 1, zero size delta and position,
        // centered pivot and unit scale. Each value except the pivot is written only when it
        // differs.
        if (rtf.sizeDelta != Vector2.zero)
        {
            rtf.sizeDelta = Vector2.zero;
        }

        if (rtf.anchorMax != Vector2.one)
        {
            rtf.anchorMax = Vector2.one;
        }

        if (rtf.anchorMin != Vector2.zero)
        {
            rtf.anchorMin = Vector2.zero;
        }

        if (rtf.anchoredPosition != Vector2.zero)
        {
            rtf.anchoredPosition = Vector2.zero;
        }

        rtf.pivot = Vector2.one / 2f;

        if (rtf.localScale != UnityEngine.Vector3.one)
        {
            rtf.localScale = Vector3.one;
        }
    }
    #region 绑定relations
    private static void BindMediator(UIBase view,Type mediatorType)
    {
        Mediator mediator = null;
        // A null mediator type still stores a null entry, which UnBindMediator skips.
        if (mediatorType != null)
        {
            mediator = System.Activator.CreateInstance(mediatorType, new object[] { view }) as Mediator;
            AppFacade.RegisterMediator(mediator);
        }

        _mediatorDic[view] = mediator;
    }

    private static void UnBindMediator(UIBase view)
    {
        Mediator mediator;
        if(_mediatorDic.TryGetValue(view,out mediator))
        {
            if(mediator != null)
            {
                AppFacade.RemoveMediator(mediator.MediatorName);
            }
        }

        _mediatorDic.Remove(view);
    }
    #endregion


    #region tip

    public static void ShowTips(string content)
    {
        ShowTips(content, Color.white, 48);
    }

    public static void ShowTips(string content,Color color,int fontSize)
    {
        FishRun.TipsUI tip = GetOneTip();
        tip.InitUI();
        tip.ShowTips(content, color, fontSize);

        // Each new tip starts at y 200, and every visible tip moves up 65. With tips at 200 and
        // 265, a third tip moves them to 265 and 330 and takes 200 itself.
        for (int i = 0; i < tips.Count; i++)
        {
            Vector3 localPos = tips[i].transform.localPosition;
            localPos.y += 65;
            tips[i].transform.localPosition = localPos;
        }

        tip.gameObject.transform.localPosition = new Vector3(0, 200, 0); ;
        tips.Add(tip);
    }


    /// <summary>
    /// tips holds the visible tips, and unuseTips holds the inactive ones waiting for reuse.
    /// </summary>
    private static List<FishRun.TipsUI> tips = new List<FishRun.TipsUI>();

    private static List<FishRun.TipsUI> unuseTips = new List<FishRun.TipsUI>();

    private static FishRun.TipsUI GetOneTip()
    {
        FishRun.TipsUI tip = null;
        // Takes the most recently recycled tip, or creates a new one with Create, which skips the
        // open-UI bookkeeping that Show does.
        if (unuseTips.Count <=0)
        {
            tip = UIManager.Create<FishRun.TipsUI>();
        }
        else
        {
            tip = unuseTips[unuseTips.Count - 1];
            unuseTips.RemoveAt(unuseTips.Count -1);
        }

        tip.gameObject.SetActive(true);
        // Tips are always placed on MODE_LAYER.
        tip.SetParent(GetLayerTransform(UILayer.MODE_LAYER));

        return tip;
    }

    public static void RecycleOneTip(FishRun.TipsUI tip)
    {
        // Null is ignored, and the Contains check stops a tip recycled twice from entering the
        // pool twice.
        if (tip == null)
        {
            return;
        }

        tip.gameObject.SetActive(false);
        tips.Remove(tip);

        if (!unuseTips.Contains(tip))
        {
            unuseTips.Add(tip);
        }
    }
    #endregion
}

/// <summary>
/// Holds a view and its mediator, as returned by LoadViewMediator.
/// </summary>
public class VMPair<TV,TM>
{
    public TV View;
    public TM Mediator;
}
