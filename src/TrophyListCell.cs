/*
 * Shows one trophy row in a list, bound to a TrophyDataInfo through data. Every fifth frame it
 * redraws the icon, stars, name, reward and progress from that data. The claim button collects
 * diamonds locally and sends progress and collect requests through the trophy proxy. It then stays
 * disabled until the proxy's callback reports back. A fly image slides across the row after each
 * claim.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class TrophyListCell : ListCell
{
    public Button btn;
    public Text nameText;
    public Text goalText;
    public Text diamondText;
    public Text btnLabel;
    public Image icon;
    public Image[] starImages;
    public Image bg1;
    public Image flyImage;
    private bool isFly = false;

    private int _count = 0;

    private bool _btnStats = false;

    private bool _waitingReply = false;

    void Awake()
    {
        flyImage.enabled = false;
        btn.onClick.AddListener(getRewardsFun);
        btnLabel.text = "领取";

        foreach (Image img in starImages)
        {
            img.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unloads the icon sprite loaded by refreshView and drops any pending proxy subscription, so a
    /// row destroyed while waiting receives no reply.
    /// </summary>
    void OnDestroy()
    {
        if (icon != null)
        {
            Sprite sp = icon.sprite;
            ResLoader.unload(sp);
        }
        TrophyProxy tp = NetManager.getProxyByName("trophyProxy") as TrophyProxy;
        tp.callBack -= callBack;
    }

    void getRewardsFun()
    {
        TrophyDataInfo tdi = data as TrophyDataInfo;
        if (tdi == null)
        {
            return;
        }
        // _btnStats blocks repeat clicks for 0.2 s, via delayChangeBtnStats. _waitingReply keeps
        // the button disabled across refreshes until callBack runs.
        if (_btnStats)
        {
            return;
        }
        _btnStats = true;
        _waitingReply = true;
        if (SoundManager.instance != null)
        {
            SoundManager.instance.PlaySound(SoundEnum.openPanel, false, false);
        }
        btn.interactable = false;
        //获取钻石
        GameConst.trophyBtnPoint = btn.transform.position;
        // The button's transform position is passed through Camera.main.ScreenToWorldPoint and
        // stored in a shared static field.
        GameConst.trophyBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.trophyBtnPoint);

        // The diamond amount comes from collectDiamond before the requests are sent. The collect
        // request carries goalsCollected + 1 as read after that call.
        int diamond = tdi.collectDiamond();
        TrophyProxy tp = NetManager.getProxyByName("trophyProxy") as TrophyProxy;
        // Every cell still waiting is called back, so none stays waiting after a reply.
        tp.callBack += callBack;
        tp.sendTrophyProgress();
        tp.sendCollectTrophy((int)tdi.trophyID, diamond, tdi.goalsCollected + 1, tdi.goalsCompleted);
        StartCoroutine("delayChangeBtnStats");

        Vector2 ap = flyImage.rectTransform.anchoredPosition;
        ap.x = 0;
        flyImage.rectTransform.anchoredPosition = ap;
        flyImage.enabled = true;
        isFly = true;
    }

    IEnumerator delayChangeBtnStats()
    {
        yield return new WaitForSeconds(0.2f);
        _btnStats = false;
    }

    void callBack()
    {
        _waitingReply = false;
        btn.interactable = true;
        TrophyProxy tp = NetManager.getProxyByName("trophyProxy") as TrophyProxy;
        tp.callBack -= callBack;
        refreshView();
    }

    void Update()
    {
        _count++;
        if (_count == 5)
        {
            _count = 0;
            refreshView();
        }
        if (isFly)
        {
            Vector2 c = flyImage.rectTransform.anchoredPosition;
            // The fly image moves 3000 units per second from x 0 and hides once past 2000, about
            // 0.67 s later.
            c.x += 3000 * Time.deltaTime;
            flyImage.rectTransform.anchoredPosition = c;
            if (c.x > 2000)
            {
                isFly = false;
                flyImage.enabled = false;
            }
        }
    }

    protected override void refreshView()
    {
        TrophyDataInfo tdi = data as TrophyDataInfo;
        if (tdi == null)
        {
            return;
        }
        // Returns early when bg1 has been destroyed, so no UI is touched on a row being torn down.
        if (bg1.IsDestroyed())
        {
            return;
        }
        Sprite sp = ResLoader.load<Sprite>("images/icon/trophy/" + (int)tdi.trophyID);
        icon.sprite = sp;

        for (int i = 0; i < starImages.Length; i++)
        {
            Image img = starImages[i];
            if (img != null && !img.IsDestroyed())
            {
                // Stars are lit by index against goalsCompleted. For example, 2 completed goals
                // light the first two stars.
                if (i < tdi.goalsCompleted)
                {
                    img.gameObject.SetActive(true);
                }
                else
                {
                    img.gameObject.SetActive(false);
                }
            }
        }
        

        nameText.text = tdi.getName();
        btn.gameObject.SetActive(true);
        // A complete trophy shows the button only while it is marked new, and shows bg1 otherwise.
        if (tdi.IsComplete())
        {
            bg1.gameObject.SetActive(!tdi.newTrophy);
            btn.gameObject.SetActive(tdi.newTrophy);
        }
        else
        {
            bg1.gameObject.SetActive(false);
        }
        // The button is interactable only when no reply is pending and some completed goal is
        // still uncollected.
        btn.interactable = !_waitingReply && tdi.goalsCollected < tdi.goalsCompleted;
        //设置奖励钻石
        if (tdi.rewards.Length <= tdi.goalsCollected)
        {
            // Once goalsCollected reaches the rewards length, the last reward is shown. For
            // example, 3 rewards with 3 collected shows rewards[2]; otherwise the next uncollected
            // reward is shown.
            diamondText.text = tdi.rewards[tdi.rewards.Length - 1].ToString();
        }
        else
        {
            diamondText.text = tdi.rewards[tdi.goalsCollected].ToString();
        }

        //获取目标进度
        if (tdi.goalsCompleted >= tdi.goals.Length)
        {
            // With every goal completed the progress text is empty; otherwise it shows current
            // progress over the next goal.
            goalText.text = string.Empty;
        }
        else
        {
            goalText.text = StringUtil.ShowDoubleInShortString(tdi.currentProgress) + "/" + StringUtil.ShowDoubleInShortString(tdi.goals[tdi.goalsCompleted]);
        }
    }
}
