/*
 * Runs a step-by-step tutorial: it loads step definitions from game config into a dictionary keyed
 * by id, marks the steps the current player has already done, then every fifth frame looks for the
 * next unfinished step whose condition is met. When a step qualifies, it closes a fixed set of
 * popup UIs, shows the guide UI with that step, and stops looking until finishNewPlayerDataInfo
 * records the step with the network proxy. A login-reset delegate clears every finished flag and
 * reads the player's progress again. trigger and GetCanvasRect help send a click to the UI at a
 * screen point and measure a rect in canvas space.
 */
using UnityEngine;
using System.Collections.Generic;
using gameRes;
using UnityEngine.EventSystems;
using pritanex.game;
using System;

public class NewPlayerHelpManager : MonoBehaviour
{
    private static NewPlayerHelpManager sharedInstance;
    /// <summary>
    /// Looks up a GameObject named "newPlayerHelpManager" only while no instance is cached, and
    /// returns null if no such object exists.
    /// </summary>
    public static NewPlayerHelpManager instance
    {
        get
        {
            if (sharedInstance == null)
            {
                GameObject go = GameObject.Find("newPlayerHelpManager");
                if (go!=null)
                {
                    sharedInstance = go.GetComponent<NewPlayerHelpManager>();
                }
            }
           
            return sharedInstance;
        }
    }
    /// <summary>
    /// Step definitions keyed by config id; the order of Values decides which pending step is
    /// checked first.
    /// </summary>
    private Dictionary<int, NewPlayerDataInfo> _datas=new Dictionary<int, NewPlayerDataInfo>();
    /// <summary>
    /// Frame counter for Update; it is reset at 5, so the status check runs on every fifth frame.
    /// </summary>
    private int _count=0;
    /// <summary>
    /// True while a step is on screen; it blocks the status check until finishNewPlayerDataInfo
    /// clears it.
    /// </summary>
    private bool _opening=false;
    /// <summary>
    /// Set once every step is finished; Update then does nothing until resetLoginFun clears it.
    /// </summary>
    private bool _isAllFinish = false;
    private NewPlayerProxy _npProxy=null;
    private AngerNewDataHelp _andh;
    private NewPlayerHelpUI ui;
    public NewPlayerHelpBtn btnRectHelp;

    /// <summary>
    /// UIs closed through UIManager.removeAll just before a step is shown, so they do not cover the
    /// guide.
    /// </summary>
    private List<string> uiPath;

    void Awake()
    {
        uiPath = new List<string>();
        uiPath.Add("ui/artifactUI/ArtifactInfoUI");
        uiPath.Add("ui/messageBox/messageBox1");
        uiPath.Add("ui/angerUI/angerInfoUI");
        uiPath.Add("ui/angerUI/angerBuyTimeUI");
        uiPath.Add("ui/tapBattleUI/tapBattleGetRewardUI");
        uiPath.Add("ui/createUI/switchAccountUI");   //切换账号界面
        uiPath.Add("ui/createUI/createPlayerUI");    //创建人物
        uiPath.Add("ui/loadingUI");     //loading UI Load Path
        uiPath.Add("ui/resetLoading2");


        // Set here so the instance getter returns this object without a scene search.
        sharedInstance = this;
        btnRectHelp = new NewPlayerHelpBtn();
    }

    void OnDestroy()
    {
        // Matches the subscription made in Start.
        GameControl.resetLoginDelegate -= resetLoginFun;
    }

	// Use this for initialization
	void Start () {
        // The guide UI is created hidden; updateHelpStatus activates it when a step qualifies.
        GameObject dealList = Instantiate(ResLoader.loadGameRes("ui/newPlayerHelp/newPlayerUI")) as GameObject;
        ui = dealList.GetComponent<NewPlayerHelpUI>();
        dealList.SetActive(false);



        // setDatas must fill _datas before init runs, because init marks entries in it as
        // finished.
        setDatas();
        _npProxy = NetManager.getProxyByName("newPlayerProxy") as NewPlayerProxy;
        GameControl.resetLoginDelegate += resetLoginFun;

        init();

        _andh = new AngerNewDataHelp();
	}

    /// <summary>
    /// 这个方法是GameControl.cs里面注入的事件函数
    /// </summary>
    private void resetLoginFun()
    {
        // Flags are cleared first because init only ever sets them to true, so steps finished by
        // the previous character would otherwise stay finished.
        foreach (NewPlayerDataInfo npdi in _datas.Values)
        {
            npdi.isFinish = false;
        }
        _isAllFinish = false;
        init();
    }



    

    /// <summary>
    /// 每次重新登录游戏角色的时候先调用该方法
    /// </summary>
    private void init()
    {
        Debug.Log("newPlayerHelpManager.init");

        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        pritanex.game.Player ply = lp.currentPlayer;
        List<int> progress = ply.newPlayerProgress;
        if (progress != null)
        {


            // Some finished ids imply others: 1 adds 2, 4 adds 5, 7 adds 8, 10 adds 11 to 15, and
            // 1001 adds 1002 to 1006. Each id is added only if absent, so none is duplicated. The
            // player's own list is changed in place; for example [1, 4] becomes [1, 4, 2, 5].
            if (progress.IndexOf(1) != -1 && progress.IndexOf(2)==-1)
            {
                progress.Add(2);
            }
            if (progress.IndexOf(4) != -1 && progress.IndexOf(5) == -1)
            {
                progress.Add(5);
            }
            if (progress.IndexOf(7) != -1 && progress.IndexOf(8) == -1)
            {
                progress.Add(8);
            }

            if (progress.IndexOf(10) != -1)
            {
                if (progress.IndexOf(11) == -1)
                {
                    progress.Add(11);
                }
                if (progress.IndexOf(12) == -1)
                {
                    progress.Add(12);
                }
                if (progress.IndexOf(13) == -1)
                {
                    progress.Add(13);
                }
                if (progress.IndexOf(14) == -1)
                {
                    progress.Add(14);
                }
                if (progress.IndexOf(15) == -1)
                {
                    progress.Add(15);
                }
            }

            if (progress.IndexOf(1001) != -1)
            {
                if (progress.IndexOf(1002) == -1)
                {
                    progress.Add(1002);
                }
                if (progress.IndexOf(1003) == -1)
                {
                    progress.Add(1003);
                }
                if (progress.IndexOf(1004) == -1)
                {
                    progress.Add(1004);
                }
                if (progress.IndexOf(1005) == -1)
                {
                    progress.Add(1005);
                }
                if (progress.IndexOf(1006) == -1)
                {
                    progress.Add(1006);
                }
            }
        }
        

        if (progress != null)
        {
            // Every id, implied ones included, marks its matching step finished.
            foreach (int id in progress)
            {
                NewPlayerDataInfo npdi = getNewPlayerDataInfoById(id);
                // getNewPlayerDataInfoById returns null for ids not in config; such ids are skipped.
                if (npdi != null)
                {
                    npdi.isFinish = true;
                }
            }
        }
    }

    // Update is called once per frame
    void Update () {

        if (_isAllFinish)
        {
            return;
        }
        _count++;
        // For example, _count goes 1, 2, 3, 4, 5; on 5 it goes back to 0 and one check runs.
        if (_count==5)
        {
            _count = 0;
            if (!_opening)
            {
                //更新
                updateHelpStatus();
            }

        }
	}

    /// <summary>
    /// Returns null for an id that is not in the config.
    /// </summary>
    public NewPlayerDataInfo getNewPlayerDataInfoById(int id)
    {
        if (_datas.ContainsKey(id))
        {
            return _datas[id];
        }
        return null;
    }
    /// <summary>
    /// True while the guide UI is visible; false before Start has created it.
    /// </summary>
    public bool isNewPlayerHelp()
    {
        if (ui == null)
        {
            return false;
        }
        return ui.gameObject.activeSelf;
    }

    /// <summary>
    /// //当前引导完成
    /// </summary>
    /// <param name="npdi"></param>
    public void finishNewPlayerDataInfo(NewPlayerDataInfo npdi)
    {
        // A repeat call for the same step is ignored, so its progress is sent once.
        if (npdi.isFinish)
        {
            return;
        }
        npdi.isFinish = true;
        if (npdi.extraLogic!=null && npdi.extraLogic.closeHelpCallBack!=null)
        {
            npdi.extraLogic.closeHelpCallBack();
        }

        // The id is first added to the proxy, then the progress is sent.
        _npProxy.addProgress(npdi.id);
        _npProxy.sendNewPlayerProgress();
        // Only a step marked as an end hides the UI. Otherwise the UI stays up, and the next
        // check, allowed again once _opening is cleared, loads the next step into it.
        if (npdi.isEnd)
        {
            ui.gameObject.SetActive(false);
        }
        _opening = false;
    }

    private void updateHelpStatus()
    {
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        pritanex.game.Player ply = lp.currentPlayer;
        // A player whose playerId is 1 is never shown a step.
        if (ply.playerId == 1)
        {
            return;
        }

      

        // Counts finished steps. The loop stops at the first step whose condition passes, so the
        // count can equal _datas.Count, and set _isAllFinish, only when no step broke the loop.
        int count=0;
        foreach (NewPlayerDataInfo npdi in _datas.Values)
        {
            if (npdi.isFinish)
            {
                count++;
            }
            else
            {
                if (npdi.conditon.checkStatus())
                {

                    // During a tap battle nothing is shown; the break ends this check, and the
                    // step is tried again on a later one.
                    if (TapBattleManager.instance.startBattling==true)
                    {
                        break;
                    }
                  
                    _opening = true;
                    UIManager.removeAll(uiPath);
                    if (npdi.extraLogic!=null && npdi.extraLogic.openHelpCallBack!=null)
                    {
                        npdi.extraLogic.openHelpCallBack();
                    }
                   

                    ui.gameObject.SetActive(true);
                    ui.setData(npdi);
                    // The delegate is optional; it receives whether this step is a starting step.
                    if (menuUI.refreshListPos != null)
                    {
                        if (npdi.isStart)
                        {
                            menuUI.refreshListPos(true);
                        }
                        else
                        {
                            menuUI.refreshListPos(false);
                        }
                    }
                    break;
                }
            }
        }
        if (count==_datas.Count)
        {
            _isAllFinish = true;
        }
    }

    /// <summary>
    /// Add throws if two config entries share the same info.id.
    /// </summary>
    private void setDatas()
    {
        Dictionary<int, NewPlayerInfo> dataList = GameConfig.getDatas<NewPlayerInfo>();
        NewPlayerDataInfo npdi;
        foreach (NewPlayerInfo info in dataList.Values)
        {
            npdi = new NewPlayerDataInfo(info);
            _datas.Add(info.id, npdi);
        }
    }

    /// <summary>
    /// Buffer reused by each trigger call to avoid allocating a new list.
    /// </summary>
    List<UnityEngine.EventSystems.RaycastResult> results = new List<UnityEngine.EventSystems.RaycastResult>();

    /// <summary>
    /// Sends a click to every UI object hit at screen point (x, y), not only the topmost one,
    /// except objects named trophytBtn, setBtn or monthCardBtn.
    /// </summary>
    public void trigger(float x,float y)
    {
        PointerEventData ped = new PointerEventData(EventSystem.current);
        ped.position = new Vector2(x,y);           

        results.Clear();
        EventSystem.current.RaycastAll(ped, results);
        
            for (int i = 0; i < results.Count; i++)
            {

            if (results[i].gameObject.name == "trophytBtn")
            {
                continue;
            }
            if (results[i].gameObject.name == "setBtn")
            {
                continue;
            }
            if (results[i].gameObject.name == "monthCardBtn")
            {
                continue;
            }

            ExecuteEvents.Execute(results[i].gameObject, ped, ExecuteEvents.pointerClickHandler);
            }
       
    }


    /// <summary>
    /// Corner buffers reused by each GetCanvasRect call.
    /// </summary>
    private readonly Vector3[] m_WorldCorners = new Vector3[4];
    private readonly Vector3[] m_CanvasCorners = new Vector3[4];

    /// <summary>
    /// GetWorldCorners gives bottom-left at index 0 and top-right at index 2, converted here into
    /// the canvas's local space. For example, corners (-50,-20) and (50,20) give Rect(-50, -20,
    /// 100, 40).
    /// </summary>
    public Rect GetCanvasRect(RectTransform t, Canvas c)
    {
        t.GetWorldCorners(m_WorldCorners);
        Transform clampCanvas = c.GetComponent<Transform>();
        for (int i = 0; i < 4; ++i)
            m_CanvasCorners[i] = clampCanvas.InverseTransformPoint(m_WorldCorners[i]);

        return new Rect(
            m_CanvasCorners[0].x,
            m_CanvasCorners[0].y,
            m_CanvasCorners[2].x - m_CanvasCorners[0].x,
            m_CanvasCorners[2].y - m_CanvasCorners[0].y);
    }







}
