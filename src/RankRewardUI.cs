/*
 * Rank reward table parented to UIManager.MainUI. On Start each RankInfoUI slot is filled from
 * GameConfig's RankInfo data. Closing shows the rank window again before removing this one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using gameRes;

public class RankRewardUI : MonoBehaviour {
    public Button closeBtn;
    public RankInfoUI[] ris;
    void Awake()
    {
        gameObject.transform.SetParent(UIManager.MainUI.transform);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        RectTransform rt = gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;
    }

	void Start () {
        closeBtn.onClick.AddListener(closeFun);
        initInfo();
	}
    void initInfo()
    {
        RankInfoUI ri;
        RankInfo rf;
        Dictionary<int, RankInfo> dic = GameConfig.getDatas<RankInfo>();
        List<RankInfo> list = new List<RankInfo>(dic.Values);
        for (int i = 0; i < ris.Length;i++ )
        {
            ri = ris[i];
            // Tiers are taken in the dictionary's value order, and the table needs at least as
            // many entries as there are slots.
            rf = list[i];
            ri.setData(rf);
        }
        list.Clear();
    }
    void closeFun()
    {
        GameObject rankUI = UIManager.getUI("ui/rankUI/rankUI");
        if (rankUI != null) rankUI.SetActive(true);

        UIManager.removeUI("ui/rankUI/rankRewardUI");
    }
}
