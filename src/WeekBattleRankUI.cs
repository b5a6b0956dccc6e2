/*
 * The weekly battle ranking screen. Awake centres it under the main UI and hides the row templates
 * and the gap image. The first refreshRank call clones ten rows from the templates. Each refresh
 * fills the rows from the proxy's rank list, marks the player's own row and shows the current and
 * next reward tiers. Update keeps the countdown running during PLAY and shows the reward button
 * only while the battle is OVER.
 */
using System.Collections.Generic;
using gameRes;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleRankUI : MonoBehaviour
{
    public Text labelText;
    public Button getRewardBtn;
    public Button closeBtn;
    public Button seeRewardBtn;
    public Text timeText;
    /// <summary>
    /// Shows the reward tier for the player's rank; nextCell shows the tier above it.
    /// </summary>
    public WeekBattleRewardCellUI currentCell;
    public WeekBattleRewardCellUI nextCell;
    public WeekBattleRankCellUI rankCell1;
    public WeekBattleRankCellUI rankCell2;
    public Image spaceImage;

    /// <summary>
    /// Row backgrounds: cell1 marks the player's own row, and cell2 and cell3 alternate on even and
    /// odd rows.
    /// </summary>
    public Sprite cell1;
    public Sprite cell2;
    public Sprite cell3;

    private WeekBattleProxy _wbp;
    private int count = 0;
    /// <summary>
    /// The ten cloned rows, built once by initView and reused on later refreshes.
    /// </summary>
    private List<WeekBattleRankCellUI> _cells;

    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

		RectTransform rt = this.gameObject.GetComponent<RectTransform>();
		rt.anchoredPosition = Vector2.zero;

        _wbp = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;

        rankCell1.gameObject.SetActive(false);
        rankCell2.gameObject.SetActive(false);
        spaceImage.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (_wbp != null)
        {
            _wbp = null;
        }
    }

    void Start()
    {
        this.labelText.text = "您正在参加比赛   结束时间:";
        this.closeBtn.onClick.AddListener(closeFun);
        this.getRewardBtn.onClick.AddListener(getRewardFun);
        this.seeRewardBtn.onClick.AddListener(seeRewardFun);
    }

    void Update()
    {
        // Status checks and countdown run only on every fifth frame.
        this.count++;
        if (this.count == 5)
        {
            this.count = 0;
            if (_wbp.status == pritanex.game.BattleStatus.PLAY)
            {
                // The live remaining time is the stored value minus the realtime elapsed since it
                // was stored.
                float delay = Time.realtimeSinceStartup - _wbp.updateRemainWeekBattleTime;
                this.timeText.text = StringUtil.showTimeHHMMSS((int)(_wbp.remainWeekBattleTime - delay));
            }
            if (_wbp.status == pritanex.game.BattleStatus.OVER)
            {
                this.getRewardBtn.gameObject.SetActive(true);
            }
            else
            {
                this.getRewardBtn.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Entry point for refreshing the list, called once the proxy's rank data is available.
    /// </summary>
    public void refreshRank()
    {
        refreshView();
    }

    private void refreshView()
    {

        initView();
        WeekBattleRankCellUI cell;
        bool b = false;
        int min = 0;
        // When the player ranks below 10, the gap image shows and rows 5 and 9 stay empty as
        // spacers. That leaves eight rows for entries.
        if (_wbp.currentCard.rank > 10)
        {
            b = true;
            this.spaceImage.gameObject.SetActive(true);
        }
        else
        {
            this.spaceImage.gameObject.SetActive(false);
        }
        // Rows are filled from rankList in order using the separate index min, so skipped spacer
        // rows consume no entry.
        for (int i = 0; i < _cells.Count; i++)
        {
            cell = _cells[i];
            cell.gameObject.SetActive(false);
            if (i % 2 > 0)
            {
                cell.bg.sprite = cell3;
            }
            else
            {
                cell.bg.sprite = cell2;
            }

            // With rank 25 and eight cards, rows 0-4 take cards 0-4, row 5 is skipped, rows 6-8
            // take cards 5-7 and row 9 is skipped.
            if (b)
            {
                if (i == 5 || i == 9)
                {
                    //space
                    cell.gameObject.SetActive(false);
                    continue;
                }
            }

            // Rows past the end of the list stay hidden.
            if (min < _wbp.rankList.Count)
            {
                cell.gameObject.SetActive(true);
                cell.setData(_wbp.rankList[min]);
                // The player's row is found by reference to the proxy's current card, not by rank.
                if (_wbp.rankList[min] == _wbp.currentCard)
                {
                    cell.bg.sprite = cell1;
                }
                min++;
            }
        }
        int rank = _wbp.currentCard.rank;

        WeekBattleInfo wbi;
        wbi = GameConfig.getWeekBattleInfo(rank);
        this.currentCell.setData(wbi);
        // The tier title set by setData is overwritten here with a current-reward label and the
        // range.
        this.currentCell.tileLable.text = "当前奖励" + wbi.startRank + "-" + wbi.endRank;

        wbi = GameConfig.getWeekBattleInfoNextLevel(rank);
        // A null next tier hides its cell, so no next-tier card shows.
        if (wbi == null)
        {
            this.nextCell.gameObject.SetActive(false);
        }
        else
        {
            this.nextCell.gameObject.SetActive(true);
            this.nextCell.setData(wbi);
            this.nextCell.tileLable.text = "下档奖励" + wbi.startRank + "-" + wbi.endRank;
        }

        // Once the battle is over, the countdown hides and the current reward cell moves to x = 0,
        // with the next tier hidden.
        if (_wbp.status == pritanex.game.BattleStatus.OVER)
        {
            this.labelText.text = "比赛已结束，请领取您的奖励。";
            this.timeText.gameObject.SetActive(false);
            RectTransform rt = this.currentCell.GetComponent<RectTransform>();
            Vector2 pos = rt.anchoredPosition;
            pos.x = 0;
            rt.anchoredPosition = pos;
            this.nextCell.gameObject.SetActive(false);
        }
    }

    private void initView()
    {
        // Returns early once the rows exist, so repeated refreshes do not clone more.
        if (_cells != null)
        {
            return;
        }
        _cells = new List<WeekBattleRankCellUI>();
        GameObject cell;
        RectTransform rt;
        // Even rows clone rankCell1 and odd rows clone rankCell2, all under the templates' parent.
        for (int i = 0; i < 10; i++)
        {
            if (i % 2 > 0)
            {
                cell = GameObject.Instantiate(this.rankCell2.gameObject);
            }
            else
            {
                cell = GameObject.Instantiate(this.rankCell1.gameObject);
            }
            cell.SetActive(true);
            cell.transform.SetParent(this.rankCell1.transform.parent);
            cell.transform.localPosition = Vector3.zero;
            cell.transform.localScale = Vector3.one;
            rt = cell.GetComponent<RectTransform>();
            Vector2 pos = new Vector2();
            pos.x = rt.anchoredPosition.x;
            // Each row sits one row-height below the last: with 60-unit rows, row 3 is at y =
            // -180.
            pos.y = -rt.sizeDelta.y * i;
            rt.anchoredPosition = pos;

            WeekBattleRankCellUI wbrc = cell.GetComponent<WeekBattleRankCellUI>();
            // Clones without a WeekBattleRankCellUI are still parented but are never filled.
            if (wbrc != null)
                _cells.Add(wbrc);

        }
    }


    void closeFun()
    {
        UIManager.removeUI("ui/weekBattleUI/weekBattleRankUI");
    }

    void seeRewardFun()
    {
        // The screen is hidden rather than removed, so the reward table can reactivate it on
        // close.
        GameObject obj = UIManager.getUI("ui/weekBattleUI/weekBattleRankUI");
        if (obj != null)
        {
            obj.SetActive(false);
        }
        UIManager.showUI("ui/weekBattleUI/weekBattleRewardUI");
    }

    void getRewardFun()
    {
        // The reward request is sent before the screen closes.
        _wbp.sendGetReward();
        UIManager.removeUI("ui/weekBattleUI/weekBattleRankUI");
    }
}
