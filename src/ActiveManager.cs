/*
 * Tracks today's activity tasks for the current player and their two reward tiers. On Start it
 * builds one ActiveDataInfo for each activity that today's config enables. It then merges the
 * server's saved progress into those entries, and the merge runs again whenever GameControl raises
 * resetLoginDelegate. Gameplay code reports progress through angerLv, useSkill and addProgress,
 * and each one forwards the changed entry to the activity proxy. Update uploads progress every 30
 * seconds, and OnApplicationQuit uploads once more; checkGetRewardStatus reads today's base or
 * extra condition list to tell whether a tier is collected, incomplete or claimable.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

using gameRes;


public class ActiveManager : MonoBehaviour
{

    private static ActiveManager sharedInstance;
    /// <summary>
    /// If Awake has not run yet, this finds the scene object named activeManager; it returns null
    /// when no such object exists.
    /// </summary>
    public static ActiveManager instance
    {

        get
        {
            if (sharedInstance == null)
            {

                GameObject obj = GameObject.Find("activeManager");


                if (obj != null)
                {
                    sharedInstance = obj.GetComponent<ActiveManager>();
                }

            }

            return sharedInstance;
        }
    }




    /// <summary>
    /// Holds only the activity types that are enabled today, keyed by type. Code elsewhere either
    /// checks ContainsKey first or assumes the key is present.
    /// </summary>
    private Dictionary<ActiveType, ActiveDataInfo> _datas;

    /// <summary>
    /// Seconds between the periodic progress uploads done in Update.
    /// </summary>
    private static float delayTime = 30;
    private float _count;

    private bool _isBaseRewardFinish;
    public bool isBaseRewardFinish
    {
        get { return _isBaseRewardFinish; }
    }

    private bool _isExtraRewardFinish;
    public bool isExtraRewardFinish
    {
        get { return _isExtraRewardFinish; }
    }

    private ActiveTaskInfo _currentActiveTaskInfo;
    public ActiveTaskInfo currentActiveTaskInfo
    {
        get { return _currentActiveTaskInfo; }
    }




    void Awake()
    {
        sharedInstance = this;




        _datas = new Dictionary<ActiveType, ActiveDataInfo>();


    }

    void OnDestroy()
    {
        GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
    }



    // Use this for initialization
    void Start()
    {

        // This must run before init, because init only updates entries that already exist in
        // _datas.
        parseTodayActiveData();

        GameControl.resetLoginDelegate += resetLoginDelegateHandler;

        init();
    }

    void OnApplicationQuit()
    {
        ActiveTaskProxy proxy = NetManager.getProxyByName("activeTaskProxy") as ActiveTaskProxy;
        proxy.sendActiveTaskProgress();
    }



    void resetLoginDelegateHandler()
    {
        init();
    }



    void init()
    {
        Debug.Log("activeManager.init");

        LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;

        if (loginProxy.currentPlayer == null)
        {
            return;
        }


        pritanex.game.Player player = loginProxy.currentPlayer;

        if (player.activeTaskServerData == null)
        {
            return;
        }

        // The server sends 1 for a collected tier; any other value counts as not collected.
        _isBaseRewardFinish = player.activeTaskServerData.baseRewardIsFinish == 1 ? true : false;
        _isExtraRewardFinish = player.activeTaskServerData.extraRewardIsFinish == 1 ? true : false;


        if (player.activeTaskServerData.fairyTime > 0)
        {
            DateTime dt = GameControl.ConvertIntDateTime(player.activeTaskServerData.fairyTime);
            FairyManager.instance.SetDoubleFairyTime(dt);
        }


        List<pritanex.game.ActiveTaskInfoFromServer> infos = player.activeTaskServerData.activeTaskInfos;

        for (int i = 0; i < infos.Count; i++)
        {

            pritanex.game.ActiveTaskInfoFromServer info = infos[i];

            // Server progress for an activity that is not enabled today is dropped.
            if (_datas.ContainsKey((ActiveType)info.activeTaskId))
            {

                ActiveDataInfo data = _datas[(ActiveType)info.activeTaskId];

                data.modifyProgress(info.progress);
            }
        }



    }






    // Update is called once per frame
    void Update()
    {

        if (Global.sessionExpire)
        {
            return;
        }

        if (Global.offLine)
        {
            return;
        }


        _count += Time.deltaTime;

        // The counter is reset to zero rather than reduced, so an upload happens about every 30
        // seconds of online, unexpired play.
        if (_count >= delayTime)
        {
            _count = 0;


            LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;

            if (loginProxy.currentPlayer == null)
            {
                return;
            }

            // Player id 1 never sends the periodic upload.
            if (loginProxy.currentPlayer.playerId == 1)
            {
                return;
            }

            ActiveTaskProxy proxy = NetManager.getProxyByName("activeTaskProxy") as ActiveTaskProxy;
            proxy.sendActiveTaskProgress();
        }
    }


    private void parseTodayActiveData()
    {
        DateTime dt = GameControl.GetCurrentUTCTime();


        // DayOfWeek counts Sunday as 0. The remap gives Monday 1 through Sunday 7, which is the
        // config id for that day. UTC time is used, so the day changes at UTC midnight.
        int dayIndex = (int)dt.DayOfWeek;

        if (dayIndex == 0)
        {
            dayIndex = 7;
        }

        //获得今天的活动配置
        ActiveTaskInfo info = GameConfig.getModel<ActiveTaskInfo>(dayIndex);
        _currentActiveTaskInfo = info;
        //probject name == activetype 的name时，值>0则表示今天可参加该活动
        string[] props = Enum.GetNames(typeof(ActiveType));

        // The loop starts at 1, so the first ActiveType name is never read as a config property.
        for (int i = 1; i < props.Length; i++)
        {
            string key = props[i];
            string value = GameObjectUtil.getPropertyValue(info, key);

            // A property value of exactly "0" means the activity is off today; any other value is
            // parsed as a number below.
            if (value == "0")
            {
                continue;
            }

            ActiveDataInfo data = new ActiveDataInfo();

            if (key == ActiveType.useSkillNum.ToString() || key == ActiveType.useShopSkillNum.ToString())
            {

                // Skill-use activities store "skillId,max". For example, "101,20" gives useSkillId
                // 101 and maxNum 20.
                String[] kvs = value.Split(',');
                data.useSkillId = Convert.ToInt32(kvs[0]);
                data.maxNum = Convert.ToInt32(kvs[1]);
            }
            else
            {
                data.maxNum = Convert.ToInt32(value);
            }

            data.type = (ActiveType)(int)Enum.Parse(typeof(ActiveType), key);

            // Dictionary.Add throws on a duplicate key, so this method has to run only once per
            // instance.
            _datas.Add(data.type, data);

        }

    }

    /// <summary>
    /// Returns 1 when the tier (1 base, 2 extra) is already collected, 2 when any required activity
    /// is incomplete, and 3 when all are complete and the reward can be claimed. Any other type
    /// skips the collected check and uses the base list.
    /// </summary>
    public int checkGetRewardStatus(int type)
    {

        if (type == 1)
        {
            if (_isBaseRewardFinish)
            {
                return 1;     
            }
        }
        else if (type == 2)
        {
            if (_isExtraRewardFinish)
            {
                return 1;
            }
        }
        List<ActiveDataInfo> datas = getActiveDataInfoByType(type);

        for (int i = 0; i < datas.Count; i++)
        {
            if (!datas[i].isComplete)
            {
                return 2;
            }
        }

        return 3;
    }

    //是否显示活动标签上的红点提示
    public bool shwoBtn()
    {

        // Returns true while either tier is still uncollected, whether or not its tasks are
        // complete.
        int status = checkGetRewardStatus(1);
        if (status != 1)
        {
            return true;
        }

        status = checkGetRewardStatus(2);
        if (status != 1)
        {
            return true;
        }

        return false;
    }

    public List<ActiveDataInfo> getActiveDataInfoByType(int type)
    {


        List<ActiveDataInfo> infos = new List<ActiveDataInfo>();

        // Conditions are a comma-separated list of ActiveType ids; for example, "1,4" yields the
        // entries for types 1 and 4. Every type other than 2 reads the base list.
        String conditions = _currentActiveTaskInfo.completeBasicRewardConditions;

        if (type == 2)
        {
            conditions = _currentActiveTaskInfo.completeAdditionalRewardConditions;
        }
         
        String[] kvs = conditions.Split(',');
        for (int i = 0; i < kvs.Length; i++)
        {
            conditions = kvs[i];
            // The indexer throws if a listed id is not enabled today, so the config may only list
            // activities whose day value is non-zero.
            infos.Add(_datas[(ActiveType)(Convert.ToInt32(conditions))]);
        }

        return infos;
    }


    /// <summary>
    /// Marks a tier as collected locally; types other than 1 and 2 change nothing.
    /// </summary>
    public void setCollectStatus(int type)
    {
        if (type == 1)
        {
            _isBaseRewardFinish = true;
        }
        else if (type == 2)
        {
            _isExtraRewardFinish = true;
        }
    }



    public void angerLv(int lv)
    {

        if (_datas.ContainsKey(ActiveType.angerLv))
        {
            ActiveDataInfo info = _datas[ActiveType.angerLv];
            // The level is handed to modifyProgress here, whereas addProgress below calls
            // info.addProgress with its count.
            info.modifyProgress(lv);
            ActiveTaskProxy proxy = NetManager.getProxyByName("activeTaskProxy") as ActiveTaskProxy;
            proxy.addProgress(info);
        }

    }


    public void useSkill(int skillId, bool isShop = false)
    {

        ActiveType t = ActiveType.useSkillNum;
        if (isShop)
        {
            t = ActiveType.useShopSkillNum;
        }

        // Counts one use; addProgress drops it unless skillId matches the skill set up for that
        // activity.
        addProgress(t,1, skillId);

    }


    //竞速比拼传入值 比如说完成20波 传20
    public void addProgress(ActiveType id, int num, int skillId = -1)
    {

        if (_datas.ContainsKey(id))
        {
            
            ActiveDataInfo info = _datas[id];

            // A skillId of -1 means no skill filter is applied.
            if (skillId != -1)
            {

                if (info.useSkillId != skillId)
                {
                    return;
                }
            }

            info.addProgress(num);
            ActiveTaskProxy proxy = NetManager.getProxyByName("activeTaskProxy") as ActiveTaskProxy;
            proxy.addProgress(info);
        }
    }

}
