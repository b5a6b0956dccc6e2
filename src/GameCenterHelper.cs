/*
 * Handles platform sign-in and account switching through static state. init registers callbacks
 * only once: on iOS it hooks Game Center authentication and loads a rewarded video, and on Android
 * it hooks the SDK's init, login and switch events. Later calls only repeat the Android login. A
 * successful login stores account and displayName, then asks the server to bind the account when
 * the stored gameCenterAccount is empty or differs. A switch either waits in isShowSwitchAccount
 * until the game scene is marked, or on Android logs in again and reloads through the loading
 * scene.
 */
using UnityEngine;
using admob;

/// <summary>
/// Helper class for gamecenter functions.
/// </summary>
public class GameCenterHelper
{
    #region parameter
    /// <summary>
    /// Set before any registration, so the callbacks are attached once.
    /// </summary>
    private static bool _init = false;
    public static string account = string.Empty;
    public static string displayName = string.Empty;

    /// <summary>
    /// Pending-switch flag set by switchAccountGameData and consumed once by
    /// checkShowSwitchAccount.
    /// </summary>
    public static bool isShowSwitchAccount = false;
    public static bool isAccoutEmptyShowMsg = false;
    /// <summary>
    /// Counts switches actually started through checkShowSwitchAccount.
    /// </summary>
    public static int switchAccoutNum = 0;

    private static string playerName;
    private static int artifactNum;
    #endregion
    #region init & getdata methods
    public static void init()
    {
        // On Android a repeat call starts a new login; on iOS it does nothing.
        if (_init)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                PlatformMessageHandle.current.login ();
            }

            return;
        }
        _init = true;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameCenterManager.RegisterAchievement ("1002");

            GameCenterManager.OnAuthFinished += onAuthFinished;

            GameCenterManager.init ();
            AdmobSdkHelper.current.loadVideo ();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log ("安卓sdk初始化");
            ActionManager.platformSDKLoginEvent += androidSDKLoginHandle;
            ActionManager.platformSDKInitEvent += androidSDKInitHandle;
            ActionManager.AndroidSwitchCallBack += androidSwitchAccount;

            // Android login begins only after the SDK reports init done, through
            // androidSDKInitHandle.
            PlatformMessageHandle.current.init ();
            // The ad video loads only when the isShowAdmob value is exactly "true".
            if (ParseConfig.getValueByKey ("isShowAdmob") == "true") {
                AdmobSdkHelper.current.loadVideo ();
            }
        }
    }

    static void androidSDKInitHandle(){
        Debug.Log ("安卓初始化完成，开始登录。");
        PlatformMessageHandle.current.login ();
    }

    static void onAuthFinished(ISN_Result res)
    {
        if (res.IsSucceeded) {

            account = GameCenterManager.Player.Id;
            displayName = GameCenterManager.Player.Alias;
           
            loginSuccess();
       
        } else {
            Debug.Log("登录失败！");
        }

    }

    static void androidSDKLoginHandle(PlatformMessageTypeLoginStats stats, object[] arr)
    {
        if (stats == PlatformMessageTypeLoginStats.success) {
            // The first element of arr becomes the account; with a null arr the previous account
            // is kept and loginSuccess still runs.
            if (arr != null) {
                account = System.Convert.ToString (arr [0]);
                displayName = string.Empty;
            }
            loginSuccess();
        }else{
            Debug.Log("登录失败:" + stats.ToString());
        }
    }

    /// <summary>
    /// Refreshes the name on the create-player UI if it is open, then binds the account: always
    /// when the stored account is empty or null, otherwise only when it differs from the platform
    /// account.
    /// </summary>
    static void loginSuccess()
    {
        Debug.Log("登录成功！");

        Debug.Log("account：" + account);
        Debug.Log("displayName：" + displayName);
        GameObject obj = UIManager.getUI ("ui/createUI/createPlayerUI");
        if (obj != null) {

            CreatePlayerUI createUi = obj.GetComponent<CreatePlayerUI> ();
            createUi.setGameCenterName ();


        }
        if (GameControl.gameCenterAccount == string.Empty || GameControl.gameCenterAccount == string.Empty || GameControl.gameCenterAccount == null)
        {
            Debug.Log ("自动绑定！");
            BindAccountProxy bap = (BindAccountProxy)NetManager.getProxyByName("bindAccountProxy");
            bap.sendBindAccount(account);
        }
        else
        {
            Debug.Log ("账号不为空:" + GameControl.gameCenterAccount + "  gameCenter:" + account);
            if (GameControl.gameCenterAccount != account)
           {
                BindAccountProxy bap = (BindAccountProxy)NetManager.getProxyByName("bindAccountProxy");
                bap.sendBindAccount(account);
            }
        }
    }

    /// <summary>
    /// Sets loginComplete as the login callback, clears the stored account and shows the
    /// create-player UI.
    /// </summary>
    static void createNewPlayer(System.Object tmp)
    {
        LoginProxy loginProxy = (LoginProxy)NetManager.getProxyByName("loginProxy");
        loginProxy.loginCallBack = loginComplete;
        GameControl.gameCenterAccount = string.Empty;
        UIManager.showUI("ui/createUI/createPlayerUI"); // 只有账号有角色显示，绑定时无角色
    }

    #endregion



    #region switch account
    /// <summary>
    /// Stores the switch data and flags a pending switch. It runs at once only after
    /// setCheckAccountStats has marked the game scene; otherwise it waits for a later
    /// checkShowSwitchAccount.
    /// </summary>
    public static void switchAccountGameData(string _playerName ,int _artifactNum)
    {
        playerName = _playerName;
        artifactNum = _artifactNum;
        isShowSwitchAccount = true;
        if(inGameScene){
            checkShowSwitchAccount();
        }
    }
    static bool inGameScene = false;
    public static void setCheckAccountStats()
    {
        inGameScene = true;
    }


    public static void checkShowSwitchAccount(){
        // The flag is cleared before switching, so each pending switch runs once.
        if(isShowSwitchAccount){
            isShowSwitchAccount = false;
            switchAccoutNum++;
            switchAccount();
        }
    }

    static void closeSwitchAccountUI()
    {
        LoginProxy lp = (LoginProxy)NetManager.getProxyByName("loginProxy");
        // A playerId of 1 or less leads to the create-player UI being shown.
        if (lp.currentPlayer.playerId <= 1) {
            UIManager.showUI ("ui/createUI/createPlayerUI");
        }

    }
    public static void testSwitchAccount(){
        account = "sssss1";
        isShowSwitchAccount = true;
        checkShowSwitchAccount();
       
    }

    /// <summary>
    /// Takes the SDK's uid as the new account, or an empty string with no SDK. In mainScene it logs
    /// in again; on reply it clears saved settings and, for playerId 1, the session key, then
    /// removes all UI and loads loadingScene. In other scenes it hands the switch to the loading
    /// UI.
    /// </summary>
    static void androidSwitchAccount(){
        Debug.Log ("android switch account");

        IPlatformSDK sdk = PlatformMessageHandle.current.GetPlatformSdk;
        string uid = string.Empty;
        if (sdk != null) {
            uid = sdk.getUID ();
        }
        account = uid;

        if (Application.loadedLevelName == "mainScene") {
            GameControl.gameCenterAccount = null;
            LoginProxy lp = (LoginProxy)NetManager.getProxyByName ("loginProxy");
            lp.loginCallBack = () => {
                GameSetManager.clearAll();


                if (lp.currentPlayer.playerId == 1)
                {
                    GameControl.sessionKey = string.Empty;
                }

                GameControl.checkOffLineTime(true);
                UIManager.removeAll(null);
                AsyncOperation async = Application.LoadLevelAsync ("loadingScene");
                async.allowSceneActivation = true;
            };
            lp.sendLogin (account);
        }else{
            GameObject obj = UIManager.getUI ("ui/loadingUI");
            if (obj != null) {
                LoadingUI loadingUI = (LoadingUI)obj.GetComponent<LoadingUI> ();
                loadingUI.switchAccount ();
            }
        }
    }

    /// <summary>
    /// Skips the login when the stored account is non-empty and equals the platform account;
    /// otherwise logs in with loginComplete as the callback.
    /// </summary>
    static void switchAccount(){
       
        if(GameControl.gameCenterAccount != string.Empty && GameControl.gameCenterAccount == account)
        {
            Debug.Log("登录的角色和平台账号一直不用切换");
            return;
        }
        
        LoginProxy lp = (LoginProxy)NetManager.getProxyByName("loginProxy");
        lp.loginCallBack = loginComplete;
        lp.sendLogin(account);
    }

    /// <summary>
    /// Acts only in mainScene. It clears all UI and rebuilds resetLoading2 so a fresh instance
    /// shows, turns off its notice and login steps, then fires resetLoginDelegate.
    /// </summary>
    static void loginComplete()
    {
        if (Application.loadedLevelName != "mainScene")
        {
            return;
        }

        UIManager.removeAll(null);

        if (UIManager.getUI ("ui/resetLoading2") != null) {
            UIManager.removeUI ("ui/resetLoading2");
        }
        UIManager.showUI ("ui/resetLoading2");

        GameObject loadingObj = UIManager.getUI ("ui/resetLoading2");
        if (loadingObj != null) {
            ResetLoadingUI loadingUI = loadingObj.GetComponent<ResetLoadingUI> ();
            loadingUI.isShowNoticeUI = false;
            loadingUI.isSendLogin = false;
        }

        if (GameControl.resetLoginDelegate != null) {
            GameControl.resetLoginDelegate ();
        }
    }
    #endregion



}
