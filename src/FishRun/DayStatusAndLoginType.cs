namespace FishRun {
    /// <summary>
    /// Morning is 1 through Night at 4, so 0 names no time of day.
    /// </summary>
    public enum DayStatus {
        Morning = 1,
        Noon,
        Dusk,
        Night,
    }
}

/// <summary>
/// 登录类型
/// </summary>
public enum LoginType
{
    /// <summary>
    /// 游客登录
    /// </summary>
    TouristLogin,
    /// <summary>
    /// 手机号登陆
    /// </summary>
    PhoneNumberLogin
}
