/*
 * Ranking window. Awake hides the two row templates and subscribes to
 * RankProxy.refreshRankListCallBack. On each list refresh, refreshRankFun fills the ten rows,
 * remembers the local player's card, shows that rank's daily diamonds and enables the claim
 * button. The top-ten and my-rank buttons set _rankType and request a new list. initInfo fills the
 * tier table and moves the arrow to the local player's tier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using pritanex.game;
using gameRes;

public class RankUI : MonoBehaviour {
    public Button topTenBtn;
    public Button myRankBtn;
    public Button getRewardTodayBtn;
    public Button checkRewardBtn;

    public GameObject rankCellUI1;
    public GameObject rankCellUI2;
    public Text dayDiamondText;

    public RankInfoUI[] ris;

    public RectTransform selectedImageRT;
    RankProxy _rankProxy;

    List<RankCellUI> _cells;
    PlayerCard _myCard;
    /// <summary>
    /// myRankFun sets 2 and topTenFun sets 1; the daily diamond text updates only for 2.
    /// </summary>
    int _rankType = 2;

    void Awake()
    {
        rankCellUI1.SetActive(false);
        rankCellUI2.SetActive(false);

        _rankProxy = NetManager.getProxyByName("rankProxy") as RankProxy;
        _rankProxy.refreshRankListCallBack += refreshRankFun;
    }
    void OnDestroy()
    {
        if (_rankProxy!=null)
        {
            _rankProxy.refreshRankListCallBack -= refreshRankFun;
            _rankProxy = null;
        }

    }

	void Start () {
        topTenBtn.onClick.AddListener(topTenFun);
        myRankBtn.onClick.AddListener(myRankFun);
        getRewardTodayBtn.onClick.AddListener(getRewardTodayFun);
        checkRewardBtn.onClick.AddListener(checkRewardFun);

        refreshRankFun();
        // initInfo runs after refreshRankFun so _myCard can place the arrow; it runs only here, so
        // later refreshes do not move the arrow.
        initInfo();
	}

    void initInfo()
    {
        RankInfoUI ri;
        RankInfo rf;
        Dictionary<int, RankInfo> dic = GameConfig.getDatas<RankInfo>();
        List<RankInfo> list = new List<RankInfo>(dic.Values);
        for (int i = 0; i < ris.Length; i++)
        {
            ri = ris[i];
            rf = list[i];
            ri.setData(rf);

            //把箭头移到对应的位置
            if (_myCard !=null && _myCard.rank >= rf.startRank && _myCard.rank <= rf.endRank)
            {
                Vector2 position = selectedImageRT.anchoredPosition;
                position.y = ((RectTransform)ri.transform).anchoredPosition.y;
                selectedImageRT.anchoredPosition = position;
            }
        }
        list.Clear();
    }

    void refreshRankFun()
    {
        // The rows are built once; later calls return early.
        initRankCell();

        RankCellUI cell;
        PlayerCard card;
        for (int i = 0; i < _cells.Count; i++)
        {
            cell = _cells[i];
            if (i < _rankProxy.rankList.Count)
            {
                card = _rankProxy.rankList[i];
                cell.setData(card);
                // _myCard keeps the last match, so a list without the local player leaves the
                // earlier card in place.
                if(card.playerId == GameControl.playerServerId){
                    _myCard = card;
                }
                cell.gameObject.SetActive(true);
            }else{
                cell.gameObject.SetActive(false);
            }
        }

        if(_rankType == 2 && _myCard != null)
        {
            RankInfo rf = GameConfig.getRankInfo(_myCard.rank);
            dayDiamondText.text = rf.diamond.ToString();
        }
        
        bool isCanGet = _rankProxy.checkGetReward();
        getRewardTodayBtn.interactable = isCanGet;
    }

    void initRankCell()
    {
        if (_cells != null)
            return;
        _cells = new List<RankCellUI>();
        GameObject cellObj;
        for (int i = 0; i < 10; i++)
        {
            // Odd rows use the second template. Each row sits one row height lower: row 3 goes at
            // y = -3 × height.
            if (i % 2 > 0)
            {
                cellObj = Instantiate(rankCellUI2);
            }else{
                cellObj = Instantiate(rankCellUI1);
            }
            cellObj.transform.SetParent(rankCellUI1.transform.parent);
            cellObj.transform.localPosition = Vector3.zero;
            cellObj.transform.localScale = Vector3.one;
            cellObj.SetActive(true);

            
            RectTransform rt = cellObj.GetComponent<RectTransform>();
            Vector2 pos = new Vector2();
            pos.x = rt.anchoredPosition.x;
            pos.y = -rt.sizeDelta.y * i;
            rt.anchoredPosition = pos;

            _cells.Add(cellObj.GetComponent<RankCellUI>());
        }
    }

    void checkRewardFun()
    {
        GameObject rankUI = UIManager.getUI("ui/rankUI/rankUI");
        if (rankUI != null) rankUI.SetActive(false);

        UIManager.showUI("ui/rankUI/rankRewardUI");
    }

    void getRewardTodayFun()
    {
        // The reward status is checked again before sending, and if it is already claimed a prompt
        // is shown instead.
        bool isCanGet = _rankProxy.checkGetReward();
        if (isCanGet)
        {
            GameConst.rankBtnPoint = getRewardTodayBtn.gameObject.transform.position;
            // The button's position goes through Camera.main.ScreenToWorldPoint and is stored
            // before the claim request is sent.
            GameConst.rankBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.rankBtnPoint);
            _rankProxy.sendGetReward();
        }else{
            PromptTextEffect.ShowPrompt("已经领取过今日奖励!");
        }
    }

    void myRankFun()
    {
        _rankType = 2;
        _rankProxy.sendShowRank(_rankType);
    }

    void topTenFun()
    {
        _rankType = 1;
        _rankProxy.sendShowRank(_rankType);
    }

    void closeFun()
    {
        UIManager.removeUI("ui/rankUI/rankUI");
    }
}
