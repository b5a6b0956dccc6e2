/*
 * Claims tap battle rewards and holds the battle's status and timers. sendGetReward records the
 * player's gold in server terms before sending, and getRewardFun uses that snapshot to compute the
 * gold gained. It then sets diamonds, gold and relics from the reply totals, adds each rewarded
 * weapon and shows the reward UI with the gains. refreshStatus stamps the refresh time and moves
 * an unset status to CLOSE.
 */
using pritanex.game;
using UnityEngine;

public class TapBattleProxy : Proxy
{
    public const string name = "tapBattleProxy";
    public BattleStatus status;
	/// <summary>
	/// -1 until code outside this class sets it; this class never assigns it.
	/// </summary>
	public int tapBattleRemainTime = -1;
	/// <summary>
	/// Time.realtimeSinceStartup at the last refreshStatus call, or -1 before the first call.
	/// </summary>
	public float updateRemainTapBattleTime = -1;
    /// <summary>
    /// Gold before the request minus Global.goldSyncServer, set by sendGetReward and subtracted
    /// from the reply's gold in getRewardFun.
    /// </summary>
    private double _gold;

    public TapBattleProxy() : base()
    {
    }

    protected override string[] getEventTypes()
    {
        string[] types = {
            MessageType.MSG_ID_TAKE_TAP_BATTLE_REWARD.ToString()};
        return types;
    }

    protected override void receive(EventData eventData)
    {
        MessageType msgType = (MessageType)System.Enum.Parse(typeof(MessageType), eventData.type);
        switch (msgType)
        {
            case MessageType.MSG_ID_TAKE_TAP_BATTLE_REWARD:
                this.getRewardFun((MessageBody)eventData.data);
                break;
        }
    }

    private void getRewardFun(MessageBody data)
    {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCTakeTapBattleReward msg = data.scTakeTapBattleReward;
        // With local gold 1500 and an offset of 500, sendGetReward stored 1000; a reply of 1300
        // gives dGold 300, and local gold becomes 1800. The diamond and relic gains are also taken
        // before the overwrites below.
        double dGold = msg.gold - _gold;
        double dDiamonds = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
        double dRelics = msg.relics - PlayerManager.instance.currentDataInfo.relics;
        if (dDiamonds > 0)
        {
            TalkingDataPlugins.OnReward(dDiamonds, "tapBattleReward");
        }
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, true, GameConst.tapBtnPoint);
        PlayerManager.instance.currentDataInfo.gold = msg.gold + Global.goldSyncServer;
        PlayerManager.instance.currentDataInfo.modifyRelics(msg.relics, true, GameConst.tapBtnPoint);
        for (int i = 0; i < msg.weaponIds.Count; i++)
        {
            HeroManager.instance.addWeaponOnce(msg.weaponIds[i]);
        }
        HeroManager.instance.refreshWeaponSetBonus();
        UIManager.showUI("ui/tapBattleUI/tapBattleGetRewardUI");
        GameObject ui = UIManager.getUI("ui/tapBattleUI/tapBattleGetRewardUI");
        if (ui != null)
        {
            TapBattleGetRewardUI tapBattleGetReward = ui.GetComponent<TapBattleGetRewardUI>();
            // Relic gains below 1, including negative ones, are shown as 0.
            if (dRelics < 1)
            {
                dRelics = 0;
            }
            tapBattleGetReward.setData(dGold, dDiamonds, dRelics, msg.weaponIds.Count);
        }
    }

    public void sendGetReward(int rewardId)
    {
        _gold = PlayerManager.instance.currentDataInfo.gold - Global.goldSyncServer;
        MessageBody messageBody = getMessage(MessageType.MSG_ID_TAKE_TAP_BATTLE_REWARD);
        CSTakeTapBattleReward msg = new CSTakeTapBattleReward();
        msg.rewardId = rewardId;
        msg.baseGold = PlayerManager.instance.getNormalEnemyGold();
        msg.baseRelics = ArtifactManager.NextArtifactCost;
        messageBody.cSTakeTapBattleReward = msg;
        this.send(messageBody);
    }

    /// <summary>
    /// Only NONE changes, to CLOSE; every other status stays as it is.
    /// </summary>
    public void refreshStatus()
    {
        updateRemainTapBattleTime = Time.realtimeSinceStartup;
        switch (status)
        {
            case BattleStatus.NONE:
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
            default:
                break;
        }

    }
}
