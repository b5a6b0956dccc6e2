/*
 * Runs the startup loading chain through static callbacks. localConfig reads config.bytes and sets
 * the server and resource paths. loadLocalRes may clear the cache, loads local bundles on iOS,
 * then fetches the platform's resource-list bundle. Its map data gives the resource version and
 * the bundles to download, and startGame fires when they finish. Each callback sits in a static
 * field, so starting a load again before it completes replaces the earlier callback.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ResControl
{
    /// <summary>
    /// Called at the end of the chain by resCompleteHandler, so it must be assigned before
    /// loadLocalRes runs.
    /// </summary>
    public static Action startGame;

    /// <summary>
    /// Unlike noticeAction, this and localResLoadedComplete are never cleared after they are
    /// called.
    /// </summary>
    private static Action configLoadedComplete;
    private static Action localResLoadedComplete;
    /// <summary>
    /// 公告加载完成
    /// </summary>
    private static Action noticeAction;

    public static void localConfig(Action callBack)
    {
        configLoadedComplete = callBack;
        string path = PathConst.getStreamPath();
        path = string.Format("{0}{1}",path, "config.bytes");
        SingleLoader.instance.loader(path, SingleLoader.SingleLoadFileType.bytes, configCompleteFun, null);
    }
    /// <summary>
    /// 配置文件加载完成.
    /// </summary>
    /// <param name="data">Data.</param>
    /// 
    static void configCompleteFun(object data)
    {
        // The cast holds because localConfig requests the file as SingleLoadFileType.bytes.
        byte[] bytes = (byte[])data;
        ParseConfig.parse(bytes);
        SingleLoader.instance.dispose();
        // loadNotice builds its path from RESOURCE_PATH, so localConfig must complete before
        // notices are loaded.
        PathConst.SERVER_PATH = ParseConfig.getValueByKey("serverPath");
        PathConst.RESOURCE_PATH = ParseConfig.getValueByKey("resPath");
        Debug.Log(PathConst.SERVER_PATH);
        Debug.Log(PathConst.RESOURCE_PATH);
        if (configLoadedComplete != null)
        {
            configLoadedComplete();
        }
    }

    static void resListLoad()
    {
        // The local-load callback fires before the server list is fetched, so the caller continues
        // while the remote download is still running.
        if (localResLoadedComplete != null)
        {
            localResLoadedComplete();
        }
        Debug.Log("开始加载资源服务器列表!");
        // Unlike the resource bundles, which use GameControl.resVersion, the list bundle is
        // requested with version -1.
        LoaderManager.version = -1;
        LoaderManager.completeHandler = resListCompleteHandler;
        string path = "res.assetbundle";
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            path = "ios_" + path;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            path = "android_" + path;
        }
        else
        {
            // Platforms other than iOS and Android, such as the editor, use the iOS bundle names.
            path = "ios_" + path;
        }
        LoaderManager.addPath(path);
        LoaderManager.startLoad(false);
    }
    /// <summary>
    /// 服务器资源目录下载完成
    /// </summary>
    static void resListCompleteHandler()
    {
        string npath = "assets/res/data/mapdata";
        string name = string.Empty;
        // The out parameter receives the asset name that is passed to LoadAsset.
        AssetBundle ab = CacheManager.getAB(npath, out name, false);
        GameConfig.mapData = ab.LoadAsset < MapDataObject>(name);
        if (GameControl.resVersion < GameConfig.mapData.version)
        {
            Debug.Log("资源版本号更新！");
        }
        // The server version is stored and saved even when it has not changed.
        GameControl.resVersion = GameConfig.mapData.version;
        GameSetManager.saveValue();

        Debug.Log("服务器资源版本：" + GameControl.resVersion);
        resLoad();
    }


    /// <summary>
    /// 加载本地资源
    /// </summary>
    /// <param name="callBack">Call back.</param>
    public static void loadLocalRes(Action callBack)
    {
        localResLoadedComplete = callBack;
        // A changed app version clears Unity's bundle cache once, and the new version is saved so
        // later launches skip the clear.
        if (GameControl.localResVersion != Application.version)
        {
            Debug.Log("清理本地缓存："+ GameControl.localResVersion +"_____"+Application.version);
            Caching.CleanCache();
            GameControl.localResVersion = Application.version;
            GameSetManager.saveValue();
        }else{
            Debug.Log("本地资源版本和程序版本号一致。");
        }
        string path = PathConst.getStreamPath();
        LoaderManager.version = GameControl.resVersion;
        LoaderManager.completeHandler = localResComplete;
        // Only iOS loads the three bundles from the streaming path first, reaching resListLoad
        // through localResComplete; other platforms go straight to resListLoad.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            LoaderManager.addPath(path + "ios_mapimage.assetbundle");
            LoaderManager.addPath(path + "ios_resimage.assetbundle");
            LoaderManager.addPath(path + "ios_uiprefab.assetbundle");
            LoaderManager.startLoad(true);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            resListLoad();
        }
        else
        {
            resListLoad();
        }
    }
    /// <summary>
    /// 本地资源加载完成
    /// </summary>
    static void localResComplete()
    {
        resListLoad();
    }

    static void resLoad()
    {
        Debug.Log("资源服务器更新列表:" + GameConfig.mapData.resList.Count);
        Debug.Log(PathConst.RESOURCE_PATH);
        // An empty list skips downloading and starts the game at once.
        if (GameConfig.mapData.resList.Count > 0)
        {
                LoaderManager.version = GameControl.resVersion;
                LoaderManager.completeHandler = resCompleteHandler;

            string resStr = string.Empty;
            for (int i = 0; i < GameConfig.mapData.resList.Count; i++)
            {
                resStr = GameConfig.mapData.resList[i];
                Debug.Log("load res:" + resStr);
                // Empty entries are skipped, so they add no path.
                if (resStr != string.Empty || resStr != string.Empty)
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        resStr = "ios_" + resStr;
                    }
                    else if (Application.platform == RuntimePlatform.Android)
                    {
                        resStr = "android_" + resStr;
                    }
                    else
                    {
                        resStr = "ios_" + resStr;
                    }
                    LoaderManager.addPath(resStr);
                }

            }

            LoaderManager.startLoad(false);
        }
        else
        {
            resCompleteHandler();
        }
    }

    static void resCompleteHandler()
    {
        Debug.Log("资源更新完毕开始游戏!");
        if (startGame != null)
        {
            startGame();
        }
    }


    public static void loadNotice(Action callBack)
    {
        noticeAction = callBack;
        LoaderManager.instance.loadLocalTextAssets(PathConst.RESOURCE_PATH + "notice.bytes",noticeCompleteFun);
    }

    static void noticeCompleteFun(string txt)
    {
        NoticeParse.startParse(txt);
        List<NoticeData> noticeList = new List<NoticeData>();
        int curVersion = 0;
        DateTime aDate = DateTime.Now;
        // The current time, converted by GameControl.ConvertDateTimeInt, and the lowercased
        // platform name are passed to NoticeParse.getData, which fills noticeList.
        curVersion = Convert.ToInt32(GameControl.ConvertDateTimeInt(aDate));
        NoticeParse.getData(noticeList, GameControl.currentPlatform.ToString().ToLower(), curVersion);
        // The notice UI opens only when at least one notice matches.
        if (noticeList.Count > 0)
        {
            UIManager.showUI("ui/noticeUI/noticeUI");
            GameObject noticeObj = UIManager.getUI("ui/noticeUI/noticeUI");
            NoticeUI noticeUI = noticeObj.GetComponent<NoticeUI>();
            noticeUI.setData(noticeList);
        }
        if (noticeAction != null)
        {
            // The callback is cleared after it runs, so each loadNotice call triggers it at most
            // once.
            noticeAction();
            noticeAction = null;
        }
    }
}
