/*
 * Responds to app lifecycle events. When focus is lost it records the real time, saves exit time
 * and statistics, and ends the analytics session. When focus returns it restarts the session and
 * measures how long the app was away, unless play is offline or a purchase is in progress. An
 * absence of 15 seconds or more sends play back to the loading scene. Quitting and the Android
 * back key also save exit time, and the static ignorePause flag turns off all focus and pause
 * handling.
 */
using pritanex;
using UnityEngine;

public class ApplicationControl : MonoBehaviour
{
    /// <summary>
    /// Holds realtimeSinceStartup from the moment focus was lost; it is read when focus returns to
    /// get the pause length.
    /// </summary>
    private float time;
    private bool pause;

    public static bool ignorePause = false;

	// Use this for initialization
	void Start () {
	
	}
	void OnApplicationFocus(bool focusStatus)
    {
        if (ignorePause)
            return;

        Debug.Log("焦点:" + focusStatus);
	    if (!focusStatus)
	    {
            time = Time.realtimeSinceStartup;
	        saveExitTime();
            TalkingDataPlugins.OnEnd();
        }
	    else
	    {
            TalkingDataPlugins.OnStart();
            
                if (Global.offLine)
                    return;
                if (ShopManager.isShopping)
                    return;
                // Example: focus lost at 100.0 s and regained at 118.5 s gives 18.5, which reaches
                // the 15 s threshold below and forces a reload.
                float pauseTime = Time.realtimeSinceStartup - time;
                if (AngerManager.instance != null) 
                    AngerManager.instance.appPauseTime(pauseTime);
                Debug.Log("失去焦点:" + pauseTime);
                if (pauseTime >= 15)
                {
                    GameControl.checkOffLineTime(true);
                    UIManager.removeAll();
                    AsyncOperation ao = Application.LoadLevelAsync("loadingScene");
                    ao.allowSceneActivation = true;
                }
	    }
    }
	void OnApplicationPause(bool pauseStatus){
        if (ignorePause)
            return;

        pause = pauseStatus;
        if (pauseStatus)
        {
            Debug.Log ("游戏暂停 一切停止");
        }
        else{
            Debug.Log ("游戏开始  万物生机");
        }
		Debug.Log("2:" + pauseStatus);

	}

	void OnApplicationQuit()
    {
        HttpUtil.stop = true;
        saveExitTime();
        TalkingDataPlugins.OnEnd();
	}

    void saveExitTime()
    {
        StatisticsManager.changeOnLineTime();
        StatisticsManager.saveDataToLocal();

        // With offlineTime at 0 the current time becomes the exit time; otherwise an exit time
        // already in PlayerPrefs is restored before settings are saved.
        if (GameControl.offlineTime == 0)
        {
            GameControl.exitTime = GameControl.currentTime();
        }
        else if (PlayerPrefs.HasKey(GameSetManager.SaveKey.exitTime.ToString()))
        {
            GameControl.exitTime = PlayerPrefs.GetInt(GameSetManager.SaveKey.exitTime.ToString());
        }
        GameSetManager.saveValue();
    }

    void Update()
    {
        // On Android the Escape key is the back button, and exit time is saved first so it
        // survives the exit.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            saveExitTime();
            PlatformMessageHandle.current.exit();
        }

    }
}
