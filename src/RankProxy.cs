/*
 * Requests ranking lists and rank rewards, keeping the last list, the player's own card in it and
 * the last reward time. showRankFun stores the list, finds the player's card by server id and
 * fires refreshRankListCallBack and then openRankUI. rankRewardUI applies the diamond and relic
 * totals from the reply, shows what was gained and reuses _myCard for the rank picture.
 * checkGetReward uses _lastRewardTime to decide whether a reward can be claimed today, loading it
 * from the login data when it is still 0.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;
using System;

public class RankProxy : Proxy
{
    public const string name = "rankProxy";
    /// <summary>
    /// Null until the first successful show-rank reply; after that it is never null, because a
    /// missing list becomes an empty one.
    /// </summary>
    private List<PlayerCard> _rankList;
    /// <summary>
    /// 0 means not yet known, and checkGetReward then loads it from the logged-in player; a reward
    /// reply overwrites it.
    /// </summary>
    private int _lastRewardTime;
    /// <summary>
    /// Set when the player appears in a list, and not cleared when a later list leaves them out.
    /// </summary>
    private PlayerCard _myCard;
    public Action refreshRankListCallBack;
    public Action openRankUI;


    public RankProxy() : base()
    {

    }

    public List<PlayerCard> rankList
    {
        get
        {
            return _rankList;
        }
    }
    protected override string[] getEventTypes()
    {

        string[] types = { MessageType.MSG_ID_SHOW_RANK.ToString(), MessageType.MSG_ID_GET_RANK_REWARD.ToString() };
        return types;
    }
    protected override void receive(EventData eventData)
    {

        MessageType msgType = (MessageType)System.Enum.Parse(typeof(MessageType), eventData.type);
        switch (msgType)
        {
            //显示排名
            case MessageType.MSG_ID_SHOW_RANK:
                this.showRankFun((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_GET_RANK_REWARD:
                this.rankRewardUI((MessageBody)eventData.data);
                break;
        }

    }
    private void rankRewardUI(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCGetRankReward msg = data.scGetRankReward;
        // Gains are the reply totals minus the local totals, clamped at 0: 150 against 100 gives
        // 50. They are computed before modifyDiamond and modifyRelics overwrite the local values.
        int diamond = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
        diamond = Mathf.Max(0, diamond);
        if (diamond > 0)
        {
            TalkingDataPlugins.OnReward(diamond, "rankReward");
        }
        double relics = msg.artifactCount - PlayerManager.instance.currentDataInfo.relics;
        if (relics < 0)
        {
            relics = 0;
        }
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, true, GameConst.rankBtnPoint);
        PlayerManager.instance.currentDataInfo.modifyRelics(msg.artifactCount, true, GameConst.rankBtnPoint);
        // Storing the new time makes checkGetReward return false for the rest of that day.
        _lastRewardTime = msg.lastRewardTime;
        if (refreshRankListCallBack != null)
        {
            refreshRankListCallBack();
        }
        if (_myCard != null && GameControl.refreshWeChatPic != null)
            GameControl.refreshWeChatPic(1, _myCard.rank);
        UIManager.showRewardUI(0, diamond, relics, 0, 0, 0, true);
        GameObject ui = UIManager.getUI("ui/rewardUI/rewardUI");
        if (ui != null)
        {
            RewardUI rewardUI = ui.GetComponent<RewardUI>();
            if (rewardUI != null && _myCard != null)
            {
                rewardUI.refreshWeChatPic(1, _myCard.rank);
            }

        }
    }

    private void showRankFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCShowRank msg = data.scShowRank;
        if (msg.playerCards == null)
        {
            _rankList = new List<PlayerCard>();
        }
        else
            _rankList = msg.playerCards;
        // Stops at the first card whose playerId matches GameControl.playerServerId.
        for (int i = 0; i < _rankList.Count; i++)
        {
            if (_rankList[i].playerId == GameControl.playerServerId)
            {
                _myCard = _rankList[i];
                break;
            }
        }
        if (refreshRankListCallBack != null)
        {
            refreshRankListCallBack();
        }
        if (openRankUI != null)
            openRankUI();
    }

    /// <summary>
    /// If the year, month and day match between the UTC current time and the stored time, the
    /// reward is taken as claimed: a claim at 23:00 followed by a check at 01:00 the next day
    /// returns true.
    /// </summary>
    public bool checkGetReward()
    {
        if (_lastRewardTime == 0)
        {
            LoginProxy loginProxy = NetManager.getProxyByName(LoginProxy.name) as LoginProxy;
            _lastRewardTime = loginProxy.currentPlayer.lastRewardTime;
        }
        DateTime currentTime = GameControl.GetCurrentUTCTime();
        DateTime lastTime = GameControl.ConvertIntDateTime(_lastRewardTime);
        if (currentTime.Year == lastTime.Year && currentTime.Month == lastTime.Month && currentTime.Day == lastTime.Day)
        {
            return false;
        }
        return true;
    }

    public void sendShowRank(int rankType)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_SHOW_RANK);
        CSShowRank msg = new CSShowRank();
        msg.rankType = rankType;
        messageBody.csShowRank = msg;
        this.send(messageBody);
    }

    public void sendGetReward()
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_GET_RANK_REWARD);
        CSGetRankReward msg = new CSGetRankReward();
        messageBody.csGetRankReward = msg;
        this.send(messageBody);
    }
}
