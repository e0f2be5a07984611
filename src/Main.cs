/*
 * Static hub holding the app root, the current scene and the per-frame IUpdate processes. Start
 * attaches UpdateBehaviour, keeps the root across scene loads, initialises UIManager and
 * instantiates the HandlerBase and BinderBase subclasses, whose constructors register themselves.
 * ChangeScene destroys the current scene, then creates and initialises the new one, and it does
 * nothing before Start. Update, called each frame, applies queued additions and removals before
 * running each process.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Main {
    public const string LOGIC_SCENE = "LogicScene";
    public const string NULL_SCENE = "LoadingScene";

    private static AppBase _appBase = null;
	//Scene控制
    private static SceneBase _currentScene = null;
    //更新
    private static UpdateBehaviour _ub = null;
    /// <summary>
    /// Changes are queued and applied at the start of Update, so a process can add or remove items
    /// during its own Update without altering _updateList while it is enumerated.
    /// </summary>
    private static List<IUpdate> _addList = new List<IUpdate>();
    private static List<IUpdate> _removeList = new List<IUpdate>();
    private static List<IUpdate> _updateList = new List<IUpdate>();
    
	public static SceneBase currentScene {
        get { return _currentScene; }
    }
	
    public static AppBase appBase {
        get { return _appBase; }
    }
	public static void Start(AppBase root) {
        // A second Start is ignored while a root is set; Destroy clears it.
        if (_appBase != null) {
            return;
        }

        _appBase = root;

        _ub = _appBase.gameObject.AddComponent<UpdateBehaviour>();
        GameObject.DontDestroyOnLoad(_appBase.gameObject);

        UIManager.Init();
        AutoCreateClass();
    }
	
	public static void Destroy() {
		if (_appBase == null) {
			return;
		}
	 	GameObject.Destroy(_appBase.gameObject);
        UIManager.Destroy();
        _appBase = null;
	}	
	public static void ChangeScene<T>()where T:SceneBase,new() {
		Type t=typeof(T);
		ChangeScene(t);
	}	
	
	public static void ChangeScene(Type t) {
		if (_appBase==null) {
			return;
		}
        if (_currentScene == null) {
            Debug.Log("Enter First Scene");
        }

        if(_currentScene != null) {
            // Re-entering the same scene type only logs a warning; the scene is still destroyed
            // and recreated.
            if(t == _currentScene.GetType()) {
                Debug.LogWarningFormat("重复进入场景 {0}", _currentScene);
            }
            _currentScene.Destroy();
        }
        SceneBase sb = Activator.CreateInstance(t) as SceneBase;
        _currentScene = sb;
        sb.Initialize();
	}

    /// <summary>
    /// 自动创建绑定和控制层的类
    /// </summary>
    private static void AutoCreateClass() {
        Assembly assembly = Assembly.GetExecutingAssembly();
        Type[] types = assembly.GetTypes();
        foreach (Type type in types) {
            // Only direct subclasses match, so deeper descendants are skipped; each needs a public
            // parameterless constructor.
            if (type.BaseType == typeof(HandlerBase) || type.BaseType == typeof(BinderBase)) {
                Activator.CreateInstance(type);
            }
        }
    }	
	
    /// <summary>
    /// Update调用
    /// </summary>
    public static void Update() {
        // Additions are applied before removals, so an item added and removed in the same frame
        // leaves the list.
        for (int i = 0; i < _addList.Count; i++) {
            _updateList.Add(_addList[i]);
        }
        _addList.Clear();
        for (int i = 0; i < _removeList.Count; i++) {
            _updateList.Remove(_removeList[i]);
        }
        _removeList.Clear();

        //更新处理
        if (_updateList != null && _updateList.Count > 0) {
            foreach (IUpdate process in _updateList) {
                process.Update();
            }
        }
    }

    public static void AddProcess(IUpdate item) {
        _addList.Add(item);
    }

    public static void RemoveProcess(IUpdate item) {
        _removeList.Add(item);
    }
}
