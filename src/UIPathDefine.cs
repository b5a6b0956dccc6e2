/// <summary>
/// Relative prefab paths for the screens, panels and effects the UI layer opens; they are passed to
/// UIManager.showUI and removeUI, as AngerManager does with COMBO_UI and payBoxUI. Paths carry no
/// file extension and are grouped by subfolder under ui/, such as createUI for account screens,
/// angerUI for the rage purchase panels, tapBattleUI and weekBattleUI for events, and
/// mallUI/mallChild for shop sub-panels. Every member is const, so its value is compiled into each
/// caller, and moving or renaming a prefab means updating its string here. ACTIVE_TASK_UI and
/// everydayTaskUI share the activeUI folder.
/// </summary>
public class UIPathDefine
{
    public const string firstSceneUI = "ui/firstSceneUI/firstSceneUI";


    public const string LOADING_UI = "ui/loadingUI";
    public const string SERVER_LOADING_UI = "ui/serverLoadingUI";
    public const string RESET_LOADING_UI = "ui/resetLoading2";

    public const string CREATE_PLAYER_UI = "ui/createUI/createPlayerUI";

    public const string Artifact_Info_UI = "ui/artifactUI/ArtifactInfoUI";

    public const string MARK_UI = "ui/MarkUI";

    public const string HERO_REVIVE_UI = "ui/heroUI/heroReviveUI";
    public const string HERO_INFO_UI = "ui/heroUI/heroInfoUI";
    public const string HERO_DEAD_UI = "ui/heroUI/heroDeadUI";

    public const string TROPHY_UI = "ui/trophyUI/trophyUI";
    public const string BOSS_EFFECT_UI = "ui/bossEffect/bossImageFlyUI";
    public const string RANK_UI = "ui/rankUI/rankUI";
    public const string RANK_REWARD_UI = "ui/rankUI/rankRewardUI";
    public const string Artifact_PIC_UI = "ui/artifactUI/ArtifactPicUI";

    public const string Artifact_remote_UI = "ui/artifactUI/ArtifactRemoteUI";

    public const string CHANGE_MAP_UI = "ui/MapUI/changeMapUI";

    public const string ANGER_BUY_TIME_UI = "ui/angerUI/angerBuyTimeUI";
    public const string ANGER_Info_UI = "ui/angerUI/angerInfoUI";
    public const string ANGER_BUY_FIVE_LEVEL_UI = "ui/angerUI/angerBuyFiveLevelUI";

    public const string WEEK_BATTLE_JOIN_UI = "ui/weekBattleUI/weekBattleJoinUI";
    public const string WEEK_BATTLE_RANK_UI = "ui/weekBattleUI/weekBattleRankUI";
    public const string WEEK_BATTLE_REWARD_UI = "ui/weekBattleUI/weekBattleRewardUI";

    public const string WEAPON_UI = "ui/weaponUI/weaponUI";

    public const string TAP_BATTLE_ENTER_SCENE_EFFECT_UI = "ui/tapBattleUI/tapBattleEnterSceneUI";
    public const string TAP_BATTLE_JOIN_UI = "ui/tapBattleUI/tapBattleJoinUI";
    public const string TAP_BATTLE_GET_REWARD_UI = "ui/tapBattleUI/tapBattleGetRewardUI";
    public const string TAP_BATTLE_UI = "ui/tapBattleUI/tapBattleUI";

    public const string ACTIVE_TASK_UI = "ui/activeUI/activeUI";
    public const string MESSAGE_BOX_UI = "ui/messageBox/messageBox";
    public const string MESSAGE_BOX_UI_1 = "ui/messageBox/messageBox1";
    public const string REWARD_UI = "ui/rewardUI/rewardUI";
    public const string BASE_REWARD_UI = "ui/rewardUI/BaseRewardUI";

	public const string SET_UI = "ui/setUI/setUI";
	public const string NEW_PLAYER_UI = "ui/newPlayerHelp/newPlayerUI";

    public const string BOSS_BLINK_UI = "ui/bossEffect/bossKillHeroBlinkUI";
	public const string REBIRTH_UI = "ui/rebirthUI/rebirthUI";
	public const string CRIT_DAMAGE_UI = "ui/comboUI/critDamageUI";
    public const string COMBO_UI = "ui/comboUI/comboUI";

    public const string RESTART_GAME_UI = "ui/MapUI/restartGameUI";

    public const string Artifact_Tip_UI = "ui/artifactUI/ArtifactTipUI";

    public const string DELETE_PLAYER_UI = "ui/createUI/deletePlayerIdUI";

    public const string WHITE_SCREEN_UI = "ui/createUI/whiteScreenUI";

    //玩家数据
    public const string Statistics_UI = "ui/statisticsUI/statisticsUI";

    //修改昵称
    public const string ChangePlayerName_UI = "ui/statisticsUI/changePlayerNameUI";

    //逃逸效果
    public const string taoziEffectUI = "ui/effect/taoziEffect";

    //满减UI
    public const string showTotalPaymentUI = "ui/payBagUI/payBagUI";

    //战鼓
    public const string warDrumUI = "ui/warDrum/warDrumUI";

    //战鼓触发画面
    public const string warDrumEffectUI = "ui/warDrum/warDrumEffectUI";

	//商场系统
	public const string mallUI = "ui/mallUI/mallUI";

    //自动战斗设置
    public const string autoFightUI = "ui/autoFightUI/autoFightUI";

    //月卡
    public const string monthCardUI = "ui/mallUI/monthCardUI";

    //切换账号
    public const string switchAccountUI = "ui/createUI/switchAccountUI";

    /** 领取奖励图标飞行*/
    public const string rewardIconEffectUI = "ui/payBagUI/rewardIconEffectUI";

    public const string payBoxUI = "ui/mallUI/PayBoxUI";

    //离线挂机奖励
    public const string offlineGoldUI = "ui/offlineGoldUI/offlineGoldUI";



    //重生界面
    public const string rebirthMessageBox = "ui/rebirthUI/rebirthMessageBox";

    //扭蛋仙子弹框
    public const string fairyPlayVideoUI = "ui/messageBox/fairyPlayVideoUI";

    //公告界面
    public const string noticeUI = "ui/noticeUI/noticeUI";



    //福利
    public const string welfareUI = "ui/welfareUI/welfareUI";

    //七天登陆界面
    public const string loginRewardUI = "ui/welfareUI/loginRewardUI";

    //签到界面
    public const string loginRewardBox = "ui/welfareUI/loginRewardBox";

    //暴击开箱子界面
    public const string luckBoxUI = "ui/luckBoxUI/luckBoxUI";

    //tip界面
    public const string gameTipUI = "ui/gameTipUI/gameTipUI";

    //支付窗口
    public const string payPanel = "ui/mallUI/mallChild/payPanel";

    //技能礼包界面
    public const string skillGiftBag = "ui/mallUI/mallChild/giftBagPanel";

    //购买对应顺序武器界面
    public const string buyWeaponUI = "ui/mallUI/mallChild/buyWeaponUI";

    public const string weaponEffect = "ui/mallUI/mallChild/weaponEffect";

    //每日任务、签到界面
    public const string everydayTaskUI = "ui/activeUI/everydayTaskUI";
}
