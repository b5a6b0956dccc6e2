/*
 * Runs the weekly battle exchange with the server: fetching the rank list, joining, and claiming
 * the end reward. Each send method builds one request, and receive routes the matching reply by
 * message type to a handler that stops with a prompt when the code is not OK. The rank reply
 * stores the list and the local player's card, which the reward handler later uses for its rank
 * picture. sendGetReward records the diamond count before sending, so that the reward reply can
 * work out the gain.
 */
using System.Collections.Generic;
using pritanex.game;
using UnityEngine;

public class WeekBattleProxy : Proxy {

	public const string name = "weekBattleProxy";
	public BattleStatus status;
    public int remainWeekBattleTime = -1;
    public float updateRemainWeekBattleTime = -1;

    private List<PlayerCard> _rankList;
    public List<PlayerCard> rankList
    {
        get
        {
            return _rankList;
        }
    }
    /// <summary>
    /// The local player's entry from a rank reply; it stays null until a reply holds the player's
    /// id and is not reset by later replies that lack it.
    /// </summary>
    public PlayerCard currentCard { get; set; }

    /// <summary>
    /// Diamond count captured in sendGetReward as the baseline for the reward amount.
    /// </summary>
    private int _diamond;

    public WeekBattleProxy() {
    }

	protected override string[] getEventTypes() {
		return new[] {
            MessageType.MSG_ID_SHOW_WEEK_BATTLE.ToString(),
            MessageType.MSG_ID_JOIN_WEEK_BATTLE.ToString(),
            MessageType.MSG_ID_OVER_WEEK_BATTLE.ToString()
        };
	}

	// process incomming messages
	protected override void receive(EventData eventData) {
		MessageType type = (MessageType) MessageType.Parse(typeof(MessageType), eventData.type);
		switch (type) {
		case MessageType.MSG_ID_SHOW_WEEK_BATTLE:
            getWeekBattleRankFun((MessageBody)eventData.data);
            break;
        case MessageType.MSG_ID_JOIN_WEEK_BATTLE:
            joinWeekBattleFun((MessageBody)eventData.data);
            break;
        case MessageType.MSG_ID_OVER_WEEK_BATTLE:
            getRewardFun((MessageBody)eventData.data);
            break;
        default:
            break;
        }
	}

	private void getWeekBattleRankFun(MessageBody data) {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
            return;
        }
        SCShowWeekBattle msgInfo = data.scShowWeekBattle;
        // Replaces the previous list, then takes the first card whose playerId matches the
        // logged-in player.
        _rankList = msgInfo.playerCards;
        for (int i = 0; i < _rankList.Count; i++)
        {
            if (rankList[i].playerId == GameControl.playerServerId)
            {
                currentCard = rankList[i];
                break;
            }
        }
        // The UI is shown first so that getUI can find it before refreshRank is called.
        UIManager.showUI("ui/weekBattleUI/weekBattleRankUI");
        GameObject weekBattleRank = UIManager.getUI("ui/weekBattleUI/weekBattleRankUI");
        if (weekBattleRank != null)
        {
            WeekBattleRankUI weekBattleRankUI = weekBattleRank.GetComponent<WeekBattleRankUI>();
            if (weekBattleRankUI != null)
            {
                weekBattleRankUI.refreshRank();
            }
        }
    }

    private void joinWeekBattleFun(MessageBody data)
    {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
            return;
        }
        SCJoinWeekBattle msgInfo = data.SCJoinWeekBattle;
        // Only a confirmed join applies the reply's diamond value, runs prestige 0 and adds one
        // weekBattleOnce progress.
        if (msgInfo.joined)
        {
            PlayerManager.instance.currentDataInfo.modifyDiamond(msgInfo.diamond, false, Vector3.zero);
            GameControl.DoPrestige(0);
            ActiveManager.instance.addProgress(ActiveType.weekBattleOnce, 1);
        }
    }

    private void getRewardFun(MessageBody data)
    {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
            return;
        }
        SCOverWeekBattle msgInfo = data.SCOverWeekBattle;
        // The gain is the reply's total minus the count captured before the request, floored at
        // zero. For example, 1500 after 1200 gives 300, while 1100 gives 0 and no analytics event.
        int diamond = msgInfo.diamond - _diamond;
        if (diamond < 0)
            diamond = 0;
        if (diamond > 0)
        {
            TalkingDataPlugins.OnReward(diamond, "weekBattleReward");
        }
        PlayerManager.instance.currentDataInfo.modifyDiamond(msgInfo.diamond, true, GameConst.weekBattleBtnPoint);
        int upgradeHeroNum = HeroManager.instance.refreshHeroWeapon(msgInfo.heroLevels);
        HeroManager.instance.refreshWeaponSetBonus();
        // Without an earlier rank reply there is no card, so both the rank-picture callback and
        // the reward UI call are skipped.
        if (currentCard != null && GameControl.refreshWeChatPic != null)
        {
            GameControl.refreshWeChatPic.Invoke(3, currentCard.rank);
        }
        UIManager.showRewardUI(0, diamond, 0, upgradeHeroNum, 0, 0, true);
        GameObject reward = UIManager.getUI("ui/rewardUI/rewardUI");
        if (reward != null)
        {
            RewardUI rewardUI = reward.GetComponent<RewardUI>();
            if (rewardUI != null && currentCard != null)
            {
                rewardUI.refreshWeChatPic(3, currentCard.rank);
            }
        }
    }

	public void sendGetWeekBattleRank() {
	    MessageBody msg = getMessage(MessageType.MSG_ID_SHOW_WEEK_BATTLE);
	    CSShowWeekBattle csShowWeekBattle = new CSShowWeekBattle();
	    msg.csShowWeekBattle = csShowWeekBattle;
	    send(msg);
	}

	public void sendJoinWeekBattle() {
	    MessageBody msg = getMessage(MessageType.MSG_ID_JOIN_WEEK_BATTLE);
	    CSJoinWeekBattle csJoinWeekBattle = new CSJoinWeekBattle();
        // The artifact count is the owned relics plus the count returned for prestige 0.
        csJoinWeekBattle.artifactCount = PlayerManager.instance.currentDataInfo.relics + GameControl.GetPrestigeRelicCount(0);
        msg.CSJoinWeekBattle = csJoinWeekBattle;
	    send(msg);
	}

	public void sendGetReward() {
        // With no known card, a rank request goes out first so that its reply can set currentCard.
        // The reward request is still sent straight after, without waiting.
        if (currentCard == null)
        {
            sendGetWeekBattleRank();
        }
        _diamond = (int) PlayerManager.instance.currentDataInfo.diamonds;
        MessageBody msg = getMessage(MessageType.MSG_ID_OVER_WEEK_BATTLE);
        CSOverWeekBattle csOverWeekBattle = new CSOverWeekBattle();
        msg.CSOverWeekBattle = csOverWeekBattle;
		send(msg);
	}

	public void refreshStatus()
	{
        // Records when this refresh ran, then moves PREPARE to CLOSE and leaves every other status
        // as it is.
        updateRemainWeekBattleTime = Time.realtimeSinceStartup;
	    switch (status)
	    {
	        case BattleStatus.PREPARE:
	            status = BattleStatus.CLOSE;
	            break;
            case BattleStatus.OPEN:
                break;
            case BattleStatus.CLOSE:
                break;
            case BattleStatus.PLAY:
                break;
            case BattleStatus.OVER:
                break;
	    }
	}
}
