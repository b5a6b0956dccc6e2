/*
 * Reward tier table for the weekly battle. Start fills one row per info slot from the config
 * entries in dictionary order. Closing it reactivates the join and rank screens if either exists,
 * because both hide themselves before opening this one, and then removes this screen.
 */
using System.Collections.Generic;
using gameRes;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleRankRewardUI : MonoBehaviour
{
    public Button closeBtn;
    public WeekBattleRankInfoUI[] wbris;

    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

		RectTransform rt = this.gameObject.GetComponent<RectTransform>();
		rt.anchoredPosition = Vector2.zero;
    }

    void Start()
    {
        this.closeBtn.onClick.AddListener(closeFun);
        initInfo();
    }

    void initInfo()
    {
        WeekBattleRankInfoUI ri;
        WeekBattleInfo wbi;

        // The config needs at least as many entries as wbris has rows.
        Dictionary<int, WeekBattleInfo> _dic = GameConfig.getDatas<WeekBattleInfo>();
        List<WeekBattleInfo> result = new List<WeekBattleInfo>(_dic.Values);
        for (int i = 0; i < wbris.Length; i++)
        {
            ri = wbris[i];
            wbi = result[i];
            ri.setData(wbi);
        }
    }


    void closeFun()
    {
        // Both screens are checked, so whichever one opened this table becomes visible again.
        GameObject obj = UIManager.getUI("ui/weekBattleUI/weekBattleJoinUI");
        if (obj != null)
        {
            obj.SetActive(true);
        }
        obj = UIManager.getUI("ui/weekBattleUI/weekBattleRankUI");
        if (obj != null)
        {
            obj.SetActive(true);
        }

        UIManager.removeUI("ui/weekBattleUI/weekBattleRewardUI");
    }
}
