/// <summary>
/// MAX = 4 equals the number of real levels, so it can size a per-level array. It is not a level
/// itself.
/// </summary>
public enum LogLevel
{
    LOG,
    WARNING,
    ASSERT,
    ERROR,

    MAX,
}

/// <summary>
/// GUI系统界面层级
/// </summary>
public enum UILayer
{
    /// <summary>
    /// 无效的UI层级
    /// </summary>
    NONE = 0,
    /// <summary>
    /// HUD层级
    /// </summary>
    HUD_LAYER,
    /// <summary>
    /// 基础层级，一般游戏内显示界面
    /// </summary>
    BASE_LAYER,
    /// <summary>
    /// 窗口层
    /// </summary>
    WINDOW_LAYER,
    /// <summary>
    /// 模式层（比如Loading等待界面）
    /// </summary>
    MODE_LAYER,
    /// <summary>
    /// 顶层（比如系统公告滚动栏）
    /// </summary>
    TOP_LAYER,
    /// <summary>
    /// 系统级界面层（比如系统错误弹出界面）
    /// </summary>
    SYS_LAYER
}

/// <summary>
/// 场景状态
/// </summary>
public enum SceneStatus
{
    /// <summary>
    /// States are listed in the order a scene goes through them.
    /// </summary>
    INIT,               //初始化
    LOADING,            //loading中
    CREATION_COMPLETE,  //创建完成
    ACTIVED,            //激活，加载完毕，进入开始界面
}
