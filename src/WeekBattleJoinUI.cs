/*
 * The weekly battle sign-up screen. Awake parents it under the main UI and centres it. Start sets
 * the description, wires the three buttons and fills reward cells from config. Update refreshes
 * the countdown on every fifth frame while the battle is OPEN. Joining sets rebirth type 1 and
 * opens the rebirth screen. Viewing rewards hides this screen so the reward screen's close button
 * can show it again.
 */
using System.Collections.Generic;
using gameRes;
using pritanex;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleJoinUI : MonoBehaviour
{
    public Button closeBtn;
    public Text timeText;
    public Text desText;
    public Button joinBtn;
    public Button seeRewardBtn;
    public WeekBattleRewardCellUI[] cells;


    private WeekBattleProxy _wbp;
    private int count = 0;

    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

		RectTransform rt = this.gameObject.GetComponent<RectTransform>();
		rt.anchoredPosition = Vector2.zero;

        _wbp = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;
    }

    void Start()
    {
        this.desText.text = "　　天梯大赛开始啦！快点报名来参加吧！根据最高关卡数作为本次比赛排名，比赛结束后可以获取到元宝与仙友法宝";
        this.closeBtn.onClick.AddListener(closeFun);
        this.joinBtn.onClick.AddListener(joinBattleFun);
        this.seeRewardBtn.onClick.AddListener(seeRewardFun);

        initInfo();
    }

    void initInfo()
    {
        WeekBattleRewardCellUI cell;
        WeekBattleInfo wbi;

        Dictionary<int, WeekBattleInfo> _dic = GameConfig.getDatas<WeekBattleInfo>();
        List<WeekBattleInfo> result = new List<WeekBattleInfo>(_dic.Values);
        // Cells take config entries in the order the dictionary yields them, so the config needs
        // at least as many entries as there are cells.
        for (int i = 0; i < cells.Length; i++)
        {
            cell = cells[i];
            wbi = result[i];
            cell.setData(wbi);
        }
    }

    void Update()
    {
        this.count++;
        if (this.count == 5)
        {
            this.count = 0;
            if (_wbp.status == pritanex.game.BattleStatus.OPEN)
            {
                // The proxy stores a remaining time together with the realtime stamp when it was
                // set; subtracting the seconds since then gives the live value. For example, 3600
                // stamped at 100 reads 3540 at 160.
                float delay = Time.realtimeSinceStartup - _wbp.updateRemainWeekBattleTime;
                this.timeText.text = StringUtil.showTimeHHMMSS((int)(_wbp.remainWeekBattleTime - delay));
            }
        }
    }
    
    void closeFun()
    {
        UIManager.removeUI("ui/weekBattleUI/weekBattleJoinUI");
    }

    void joinBattleFun()
    {
        // The rebirth type is set before the rebirth screen opens.
        GameControl.rebirthType = 1;
        UIManager.showUI("ui/rebirthUI/rebirthUI");
        UIManager.removeUI("ui/weekBattleUI/weekBattleJoinUI");
    }

    void seeRewardFun()
    {
        GameObject obj = UIManager.getUI("ui/weekBattleUI/weekBattleJoinUI");
        if (obj != null)
        {
            // This screen is deactivated rather than removed, so the reward screen can reactivate
            // it on close.
            obj.SetActive(false);
        }
        UIManager.showUI("ui/weekBattleUI/weekBattleRewardUI");
    }
}
