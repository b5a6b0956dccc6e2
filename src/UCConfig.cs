/// <summary>
/// UC参数配置
/// </summary>
public static class UCConfig
{
    public static int cpid = 71644;

    /**
     * 调试模式
     */
    public static bool debugMode = false;

    /**
     * log级其其輸出
     */
    public static int logLevel;

    public static int gameid = 710601;

    /// <summary>
    /// Server name default.
    /// </summary>
    public static string servername = "server1";

    public static int orientation = 1;

    /**
    * 是否在SDK内部显示交易记录按钮
    */
    public static bool enablePayHistory = true;

    /**
    * 是否在SDK内部显示切换账号按钮
    */
    public static bool enableLogout = true;

    /*
     * 是否在游戏开始时直接初始化登录界面。
     * 0：初始化SDK但是不显示登陆界面，需要开发者主动调用UCGameSDK.login();
     * 1：初始化SDK同时显示登陆界面;
     */
    public static int loginUISwitch = 1;

    /// <summary>
    /// Start as false and 0, and track whether the SDK has been initialized and how many attempts
    /// were made.
    /// </summary>
    public static bool inited;//是否初始化过
    public static int initRetryTimes;//尝试初始化次数

    /// <summary>
    /// Defaults are 0 and false until a login fills them in.
    /// </summary>
    public static int serverid;//登录返回的serverID
    public static bool logined;//是否已经登录过
}
