/*
 * Boots the game through a chain of callbacks. Awake sets device options, registers the main
 * canvas, clears UI and caches, loads saved settings, and asks ResControl to load local config.
 * When that finishes, the platform type and Game Center app id are chosen from the runtime
 * platform and bundle identifier, and local resources are loaded; once they are ready the loading
 * UI is shown. startGame is handed to ResControl rather than called here, and when it runs it
 * starts networking, notifications, statistics and analytics, loads config and notices, and then
 * sends a version check through the login proxy.
 */
using System;
using UnityEngine;
using pritanex;
using UnityEngine.Assertions;
using pritanex.game;
// ReSharper disable once CheckNamespace
public class Main : MonoBehaviour
{
    //产品构造器
    private void Awake()
    {
        // Keeps the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        string deviceModel = SystemInfo.deviceModel;
        Debug.Log("device: " + deviceModel);
        // Exact model string match; only this device turns off HSV through GameControl.
        if (deviceModel == "Xiaomi MI 2S")
        {
            GameControl.ignoreHSV = true;
        }

        // Both branches set 30 fps and differ only in frame delay: iPad gets 0.033 and every other
        // device 0.022.
        if (deviceModel.IndexOf("iPad") != -1)
        {
            Debug.Log("ipad设备");
            Application.targetFrameRate = 30;
            GameConst.frameDelayTime = GameConst.frameDelayTime_2;
        }
        else
        {
            Application.targetFrameRate = 30;
            GameConst.frameDelayTime = GameConst.frameDelayTime_1;
        }

        GameControl.versionCode = Application.version;
        Debug.Log("version:" + Application.version);
        Debug.Log("bundleIdentifier:" + Application.bundleIdentifier);

        Global.nextSceneName = "mainScene";

        getCanvas();
        UIManager.removeAll();
        CacheManager.allClear();
        GameSetManager.getValue();

        // Setup continues in configLoadedCompleteFun once the config has loaded.
        ResControl.localConfig(configLoadedCompleteFun);
    }

    private void configLoadedCompleteFun()
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Application.bundleIdentifier == "cn.pritanex.killerPro")
            {
                GameControl.currentPlatform = PlatformType.IOS_PRO;
                //设置GameCenter的APPID
                IOSNativeSettings.Instance.AppleId = "APPLE_APP_ID_PRO";
            }
            else
            {
                GameControl.currentPlatform = PlatformType.IOS;
                //设置GameCenter的APPID
                IOSNativeSettings.Instance.AppleId = "APPLE_APP_ID";
            }

        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // Every Android build is treated as the UC channel.
            GameControl.currentPlatform = PlatformType.UC;
        }
        Debug.Log("当前渠道为：" + GameControl.currentPlatform);

        GameCenterHelper.init();

        Loom.QueueOnMainThread(() => Debug.Log("游戏开始"));

        // Stored, not invoked; ResControl decides when startGame runs.
        ResControl.startGame = new Action(startGame);
        ResControl.loadLocalRes(localResLoadedCompleteFun);
    }

    public void showLoadingUI()
    {
        UIManager.showUI("ui/loadingUI");
    }

    private void localResLoadedCompleteFun()
    {
        showLoadingUI();


    }

    private void getCanvas()
    {
        GameObject obj = GameObject.FindWithTag("MainCanvas");
        Canvas cas = obj.GetComponent<Canvas>();
        // MainUI is set only when the tagged object carries a Canvas.
        if (cas != null)
        {
            UIManager.MainUI = obj;
        }
    }
	// Use this for initialization
	void Start () {

	}

    void startGame()
    {
        NetManager.init();
        LocalNotificationsManager.init();

        StatisticsManager.init();
        TalkingDataPlugins.OnStart();
        GameControl.loadConfig();

        ResControl.loadNotice(callBackFun);
    }

    void callBackFun()
    {
        LoginProxy proxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
        // The version check is sent only after the notice load calls back.
        proxy.sendCheckVersion();
    }
	// Update is called once per frame
	void Update () {

	}
}
