/*
 * Builds the daily-quest panel. Awake points the everydayTaskProxy's refresh and reward callbacks
 * at the redraw and sorts the proxy's quest list by id. Start clones the template cell three times
 * to make four rows and fills them. Every 0.33 s, Update re-checks free-refresh availability and
 * redraws the countdown. OnDestroy clears both callbacks so the proxy no longer calls into a
 * destroyed panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using pritanex.game;
using gameRes;
using UnityEngine.Events;

//每日任务
public class EverydayTaskUI : MonoBehaviour
{
    public Button refreshBtn;
    //刷新
    public Sprite freeSprite;
    //免费图标
    public Sprite cost100Sprite;
    //消耗100图标

    public Text desText;
    //描述
    public Text timeText;
    //时间
    public Text TimeTextLabel;
    //时间

    public EverydayTaskCellUI cell;

    /// <summary>
    /// Holds the template cell and its clones in display order; refeshDataFun pairs cells[i] with
    /// etp.datas[i], so the proxy needs at least as many quests as there are cells.
    /// </summary>
    private List<EverydayTaskCellUI> cells;
    private EverydayTaskProxy etp;

    private float delayTime = 0f;
    void Awake()
    {
        etp = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
        cells = new List<EverydayTaskCellUI>();
        etp.refreshCallBack = refeshDataFun;
        etp.getRewardCallBack = refeshDataFun;
        // Sorts in place by ascending questId; this runs only once in Awake, so later changes to
        // etp.datas are not re-sorted here.
        etp.datas.Sort((a, b) =>
        {
            if (a.questId < b.questId)
            {
                return -1;
            }
            else if (a.questId > b.questId)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        });
    }

    void OnDestroy()
    {
        etp.refreshCallBack = null;
        etp.getRewardCallBack = null;
    }

    // Use this for initialization
    void Start()
    {
        refreshBtn.onClick.AddListener(refreshFun);

        desText.text = "每天可以完成4个日常任务，领取丰厚的奖励。" +
               "每间隔24小时可以免费刷新一次，或者直接100元宝刷新。";
        timeText.text = "免费刷新倒计时";
        updateRefreshBtnStats();
        refreshTimeText();

        // The template itself is the first row, and each clone is parented beside it with its
        // local layout kept.
        cells.Add(cell);
        for (int i = 0; i < 3; i++)
        {
            GameObject g = GameObject.Instantiate(cell.gameObject);
            EverydayTaskCellUI petc = g.GetComponent<EverydayTaskCellUI>();
            g.transform.SetParent(cell.transform.parent, false);
            cells.Add(petc);
        }
        refeshDataFun();
    }

    void refeshDataFun()
    {
        for (int i = 0; i < cells.Count; i++)
        {
            EverydayTaskCellUI petc = cells[i];

            petc.setData(etp.datas[i]);
            RectTransform r = petc.gameObject.transform as RectTransform;
            Vector2 v = r.anchoredPosition;
            // Rows stack downward with a 10-unit gap; for a row height of 80, row 2 sits at y = -2
            // * (80 + 10) = -180.
            v.y = -i * (r.rect.size.y + 10);
            r.anchoredPosition = v;
        }
    }

    void refreshFun()
    {
        //花钱,判断钱数
        bool freeFlush = etp.canFreeFlush();
        // A paid refresh needs 100 diamonds; with fewer, the payment UI opens and no request is
        // sent. No balance is deducted here.
        if (!freeFlush && PlayerManager.instance.currentDataInfo.diamonds < 100)
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
            return;
        }

        etp.sendFlushEverydayTask();
    }

    void refreshTimeText()
    {
        int t = etp.getTime();
        // A non-positive time from getTime clears the countdown instead of showing zero.
        if (t > 0)
        {
            timeText.text = StringUtil.showTimeHHMMSS(t);
        }
        else
        {
            timeText.text = string.Empty;
        }
    }

    void updateRefreshBtnStats()
    {
        if (etp.canFreeFlush())
        {
            // The sprite is assigned only when it differs, since this check runs about three times
            // a second.
            if (refreshBtn.image.sprite != freeSprite)
            {
                refreshBtn.image.sprite = freeSprite;
            }
        }
        else
        {
            if (refreshBtn.image.sprite != cost100Sprite)
            {
                refreshBtn.image.sprite = cost100Sprite;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        delayTime += Time.deltaTime;
        if (delayTime >= 0.33f)
        {
            // Subtracting instead of resetting keeps the leftover time, so ticks average one every
            // 0.33 s.
            delayTime -= 0.33f;
            updateRefreshBtnStats();
            refreshTimeText();
        }
    }
}
