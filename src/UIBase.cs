/*
 * Base MonoBehaviour for UI panels. Child objects are looked up by name through a GObjectFindTool
 * created on first use. BindButtons and BindButtonsLegacy connect named buttons to handler methods
 * found by reflection. SetParent and SetIndex keep the panel under a given parent at a stored
 * sibling index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using Utils;
using Framework.UI;
using System.Reflection;
using Framework.Utils;
/// <summary>
/// 所有的UI的管理由UI管理类UIManger来统一管理
/// </summary>
public abstract class UIBase : MonoBehaviour
{
    public const string RESOURCE_NAME = "";

    private Transform m_parent;         //父节点
    private UILayer m_uiLayer;          //UI层级
    private int m_transformIndex = -1;  //该UI在父节点中的排序
    
    private GObjectFindTool _findTool;
    /// <summary>
    /// Created from this GameObject on first access, so GetObj and GetCom work from their first
    /// call.
    /// </summary>
    public GObjectFindTool findTool
    {
        get
        {
            if (_findTool == null)
            {
                _findTool = GObjectFindTool.Create(gameObject);
            }

            return _findTool;
        }
    }

    protected GameObject GetObj(string objName)
    {
        return this.findTool.GetObject(objName);
    }
    
    protected T GetCom<T>(string objName) where T : Component
    {
        return this.findTool.GetComponent<T>(objName);
    }
    
    /// <summary>
    /// 初始化，默认在实例化后调用该方法。在该UI的生存周期中，仅执行一次
    /// </summary>
    public virtual void InitUI() { }

    /// <summary>
    /// For each name, the handler is the instance method prefix + name, matched ignoring case and
    /// regardless of access, so button Close binds OnClickClose. The handler must take one
    /// PointerEventData and return void.
    /// </summary>
    public void BindButtons(object objekt, IEnumerable<string> buttonNames, string prefix = "OnClick")
    {
        Type type = objekt.GetType();
        foreach (var child in buttonNames)
        {
            GameObject button = findTool.GetObject(child);
            string invokeMethod = prefix + child;
            MethodInfo method = type.GetMethod(invokeMethod, BindingFlags.IgnoreCase | BindingFlags.Public |BindingFlags.NonPublic | BindingFlags.Instance );
            if (method == null)
            {
                Debug.LogWarningFormat("Bind Button Method Failure, No Method {0}, For Button {1} in class {2}", invokeMethod, child, type.Name);
                continue;
            }
            
            // Passing false for throwOnBindFailure makes CreateDelegate return null instead of
            // throwing when the signature does not match.
            Action<PointerEventData> onClick = (Action<PointerEventData>)Delegate.CreateDelegate(typeof(Action<PointerEventData>), objekt, invokeMethod, true, false);
            // The assignment replaces any handler set earlier on this button.
            Framework.UI.UIEvent.Get(button).onClickSimple = onClick;
        }
    }
    
    /// <summary>
    /// Same lookup as BindButtons, but the target is a Button component and the handler takes no
    /// parameters and returns void.
    /// </summary>
    public void BindButtonsLegacy(object objekt, IEnumerable<string> buttonNames, string prefix = "OnClick")
    {
        Type type = objekt.GetType();
        foreach (var child in buttonNames)
        {
            var button = findTool.GetObject(child).GetComponent<Button>();
            string invokeMethod = prefix + child;
            if (button == null)
            {
                Debug.LogWarningFormat("Bind Button Method Failure, No Button Component, For Button {0}", child);
                continue;
            }
            MethodInfo method = type.GetMethod(invokeMethod, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
            if (method == null)
            {
                Debug.LogWarningFormat("Bind Button Method Failure, No Method {0}, For Button {1} in class {2}", invokeMethod, child, type.Name);
                continue;
            }
            
            UnityEngine.Events.UnityAction onClick = (UnityEngine.Events.UnityAction)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), objekt, invokeMethod, true, false);
            // Removing the script-added listeners first keeps repeated binding from stacking
            // handlers.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(onClick);
        }
    }
    
    /// <summary>
    /// 设置某个UI的父节点
    /// </summary>
    /// <param name="t"></param>
    public void SetParent(Transform t)
    {
        if (t == null)
        {
            Debug.LogFormat("{0} 父级节点不能为空", this);
            return;
        }

        // Reparents only when the parent actually changes.
        if (m_parent != t)
        {
            m_parent = t;
            UpdateParent();
        }
    }


    /// <summary>
    /// 设置UI在窗口列表中的索引
    /// </summary>
    /// <param name="index"></param>
    public void SetIndex(int index)
    {
        // Stored so that UpdateParent can restore this position after a later reparent.
        m_transformIndex = index;
        if (transform.GetSiblingIndex() != m_transformIndex)
        {
            transform.SetSiblingIndex(m_transformIndex);
        }
    }


    /// <summary>
    /// 根据UI信息更新UI在父节点中的索引位置
    /// </summary>
    private void UpdateParent()
    {
        if (m_parent == null)
        {
            Debug.LogErrorFormat("{0} 不存在父级节点", transform.name);
            return;
        }

        //更改父节点
        transform.SetParent(m_parent, false);
        // Reparenting with worldPositionStays false keeps the local layout, and the sibling index
        // is read after the move.
        int index = transform.GetSiblingIndex();

        //判断UI位置是否出现变动
        if (m_transformIndex == -1)
        {
            // With no stored index (-1), the current sibling position is adopted; otherwise the
            // stored one is restored.
            m_transformIndex = index;
        }
        if (index != m_transformIndex)
        {
            transform.SetSiblingIndex(m_transformIndex);
        }
    }


    /// <summary>
    /// 当前UI在UI树中的深度（即相对于画布相机的深度）
    /// </summary>
    public UILayer uiLayer
    {
        get
        {
            return m_uiLayer;
        }
        set
        {
            // Only stored; nothing else in this class reacts to the layer.
            if (value != m_uiLayer)
            {
                m_uiLayer = value;
            }
        }
    }

}
