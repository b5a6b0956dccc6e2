/*
 * Holds the game's Chinese interface text as public string constants and offers a reflection
 * lookup, so text can be fetched by the constant's name at runtime. Constants are grouped by name
 * prefix per screen or feature. Many contain bracketed tokens such as [XXX] or [YYY] and Unity
 * rich-text color tags. getLanguage reads through a private static instance created when the class
 * is first used.
 */
using System;
using System.Reflection;

public class UILanguage {
    /// <summary>
    /// The serverTip keys run from 0 to 15 with numeric suffixes, so a caller can build a key like
    /// "serverTip_" + 10 and pass it to getLanguage; the same text as serverTip_0 also appears
    /// under deletePlayerID_4.
    /// </summary>
    public const string serverTip_0 = "提示信息";
    public const string serverTip_1 = "服务器暂停，请稍后在尝试登录！";
    public const string serverTip_2 = "请点击“确定”，前往更新应用程序版本！";
    public const string serverTip_3 = "连接服务器发生错误请重新登录！";
    public const string serverTip_4 = "连接服务器超时请重新登录！";
    public const string serverTip_5 = "连接服务器终止请重新登录！";
    public const string serverTip_6 = "绑定账号";
    public const string serverTip_7 = "绑定账号可以在不同设备上进行游戏。";
    public const string serverTip_8 = "切换账号";
    public const string serverTip_9 = "请确认是否切换账号？";
    public const string serverTip_10 = "登录已过期，请重新登录！";
    public const string serverTip_11 = "网络环境不稳定，请检查网络。";
    public const string serverTip_12 = "名字不能超过7个字符";
    public const string serverTip_13 = "网络已断开，请退出游戏重新登录！";
    public const string serverTip_14 = "放弃使用本地数据，创建新的角色？";
    public const string serverTip_15 = "含有敏感字符";
    
    /// <summary>
    /// Direct references to these constants are replaced by their literal text at compile time,
    /// while getLanguage reads each value from this class's field metadata at runtime.
    /// </summary>
    public const string artifactDamageBouns = "神器加成";
    public const string damage = "伤害";
    public const string player = "玩家";
    public const string hero = "仙友";
    public const string artifact = "神器";
    public const string shop = "商店";
    public const string lvUp = "等级提升";
    public const string maxLv = "最高等级";
    public const string lv = "级";
    public const string buy = "购买";
    public const string use_0 = "使用";
    public const string PRESTIGE = "涅槃";
    public const string currentDps = "当前DPS";
    public const string heroDps = "仙友DPS";
    public const string tabDps = "点击DPS";
    public const string heroLvUp1 = "进阶";
    public const string heroLvUp2 = "技能解锁";
    /// <summary>
    /// Unity rich text wraps the whole label in a red color tag, so it shows red only where the
    /// text component has rich text enabled; with rich text off, the tags appear literally.
    /// </summary>
    public const string isDead = "<color=#ff0000ff>(阵亡)</color>";
    public const string NEW_GAME_STATE_0 = "账号异常，请重新登录！";
    public const string GAME_STATE_0 = "请求异常，请重新登录！";
    public const string randomSkill = "商店技能×1";
    public const string time_h = "小时";
    public const string time_h1 = "时";
    public const string time_m = "分钟";
    public const string time_m1 = "分";
    public const string time_s = "秒";
    public const string loadingUI_0 = "资源加载中";


    /// <summary>
    /// The token [XXX] is stored as written, and this class returns it unchanged; whoever displays
    /// the text has to put a value in its place.
    /// </summary>
    public const string player_list_cell_0 = "达到[XXX]级解锁";
    public const string player_list_cell_1 = "解锁技能";
    public const string player_list_cell_2 = "涅槃";
    public const string player_list_cell_3 = "元宝涅槃";
    public const string player_list_cell_4 = "消耗元宝";
    /// <summary>
    /// Two distinct tokens, [XXX] and [YYY], mark two separate values in one sentence, so
    /// respelling either token changes what any substitution searching for that exact text will
    /// find.
    /// </summary>
    public const string player_list_cell_5 = "以最高关卡数[XXX]直接涅槃，获得[YYY]蟠桃";

    /// <summary>
    /// The color tag surrounds only the [XXX] token, so the inserted number is tinted and the rest
    /// of the sentence is not; keep the token inside the tag when editing.
    /// </summary>
    public const string hero_revive_0 = "是否花费<color=#44c2ebff>[XXX]</color>个元宝复活仙友？";
    public const string hero_revive_1 = "复活仙友";

    public const string hero_cell_0 = "召唤";
    public const string hero_dead_0 = "立即复活仙友只需半价，是否花费<color=#44c2ebff>[XXX]</color>元宝复活仙友。";

    public const string hero_list_cell_ui_0 = "复活：";
    public const string hero_list_cell_ui_1 = "复活仙友";
    public const string hero_list_cell_ui_2 = "尚未召唤";

    public const string hero_skill_icon_ui_0 = "解锁";

    public const string hero_info_ui_0 = "进阶";
    public const string hero_info_ui_1 = "大幅增加攻击，失去所有技能。";
    
    public const string artifact_info_0 = "神器信息";
    public const string artifact_info_1 = "花费蟠桃总数:";
    /// <summary>
    /// Each of the two tokens sits in its own color tag; the comma and the space before the second
    /// count are part of the displayed text.
    /// </summary>
    public const string artifact_info_2 = "花费<color=#44c2ebff>[XXX]</color>个元宝,熔炼神器完全回收<color=#44c2ebff>[YYY]</color> 个蟠桃";
    public const string artifact_info_3 = "到达最高等级";
    public const string artifact_info_4 = "下一级加成";
    public const string artifact_info_5 = "花费<color=#44c2ebff>[XXX]</color>个元宝,获得<color=#44c2ebff>[YYY]</color> 个蟠桃，本神器将消失。";

    public const string artifact_remote_0 = "的资料";

    public const string trophy_ui_0 = "已完成";
    public const string trophy_ui_1 = "领取";

    public const string rank_ui_0 = "元宝";
    public const string rank_ui_1 = "蟠桃";
    public const string rank_ui_2 = "排行榜";

    public const string anger_ui_0 = "怒气值";
    public const string anger_ui_1 = "免费时间";
    public const string anger_ui_2 = "购买时间";

    /// <summary>
    /// These strings use six-digit hex colors such as #FFEF2D, without the alpha pair found in the
    /// eight-digit #RRGGBBAA values elsewhere in this class.
    /// </summary>
    public const string anger_info_ui_0 = "怒气等级 <color=#FFEF2D>[XXX]</color> 级";
    /// <summary>
    /// The percent sign follows the token inside the tag, so a substituted 25 reads as +25% in red.
    /// </summary>
    public const string anger_info_ui_1 = "攻击力<color=#9D1112>+[XXX]%</color>";
    public const string anger_info_ui_2 = "QTE几率<color=#9D1112>[XXX]%</color>";
    public const string anger_info_ui_3 = "铜钱获得<color=#9D1112>+[XXX]%</color>";

    /// <summary>
    /// Only the cost is a token here; the five-minute length is literal text.
    /// </summary>
    public const string anger_buy_time_ui_0 = "花费<color=#9D1112>[XXX]</color>元宝，可以购买5分钟的保护时间。购买后，怒气条在保护时间内不会降低。";

    public const string anger_buy_five_level_ui_0 = "购买怒气等级";
    public const string anger_buy_five_level_ui_1 = "是否花费[XXX]元宝，直接获得[YYY]级怒气条？";

    /// <summary>
    /// Begins with two ideographic full-width spaces that indent the first line; char.IsWhiteSpace
    /// treats them as whitespace, so String.Trim would remove them.
    /// </summary>
    public const string weekBattle_join_ui_0 = "　　天梯大赛开始啦！快点报名来参加吧！根据最高关卡数作为本次比赛排名，比赛结束后可以获取到元宝与仙友法宝";

    public const string weekBattle_Rank_ui_0 = "当前奖励";
    public const string weekBattle_Rank_ui_1 = "下档奖励";
    public const string weekBattle_Rank_ui_2 = "关";
    public const string weekBattle_Rank_ui_3 = "日";
    public const string weekBattle_Rank_ui_4 = "比赛已结束，请领取您的奖励。";
    public const string weekBattle_Rank_ui_5 = "您正在参加比赛   结束时间:";

    public const string server_loading_ui_0 = "努力加载数据中...";

    /// <summary>
    /// Four tokens, [XXX], [YYY], [KKK] and [ZZZ], appear in one string; each is distinct text, so
    /// substituting one leaves the other three untouched.
    /// </summary>
    public const string weapon_ui_0 = "第[XXX]套收集进度：[YYY]/[KKK]，法宝总数:[ZZZ]";
    public const string weapon_ui_1 = "法宝升级:";
    public const string weapon_ui_2 = "+[XXX]%攻击力";

    public const string weapon_ui_3 = "您已收集[XXX]套法宝，仙友DPS×[YYY].";

    public const string weapon_ui_4 = "仙友法宝";
    public const string weapon_ui_5 = "　　天梯赛可以获得法宝，法宝提供额外的伤害，收集完全部法宝可以获得更多奖励！";

    /// <summary>
    /// Reward tiers count downward: suffix 4 holds the top prize and 1 the third prize, and the
    /// tapBattleLvReward amounts below follow the same numbering.
    /// </summary>
    public const string tapBattleReward_4 = "至尊奖";
    public const string tapBattleReward_3 = "一等奖";
    public const string tapBattleReward_2 = "二等奖";
    public const string tapBattleReward_1 = "三等奖";

    public const string tapBattleLvReward_4 = "海量";
    public const string tapBattleLvReward_3 = "大量";
    public const string tapBattleLvReward_2 = "中量";
    public const string tapBattleLvReward_1 = "小量";

    public const string tapBattleGetReward_ui_0 = "点击赛";
    /// <summary>
    /// Uses the quoted form color='#ff0000', which also appears in the autoFight, adPanel and
    /// luckBox strings, while other keys leave the color value unquoted.
    /// </summary>
    public const string tapBattleGetReward_ui_1 = "您的点击次数：<color='#ff0000'>[XXX]</color>,获得<color='#ff0000'>[YYY]</color>";

    public const string shop_ui_0 = "元";
    public const string shop_ui_1 = "收到 [XXX] 个铜钱";
    public const string shop_ui_2 = "天降铜钱";

    public const string rebirth_ui_0 = "涅磐重生，您将获得用以兑换神器的蟠桃，同时除了您所拥有的神器外一切都将重新开始，但您的实力将更上一层楼！";
    public const string rebirth_ui_1 = "您将获得：";
    public const string rebirth_ui_2 = "蟠桃";
    public const string rebirth_ui_3 = "仙友法宝";
    public const string rebirth_ui_4 = "仙友等级奖励：";
    public const string rebirth_ui_5 = "闯关数量奖励：";
    public const string rebirth_ui_6 = "仙友无死亡奖励：";
    public const string rebirth_ui_7 = "共计：";
    public const string rebirth_ui_8 = "月卡奖励：";

    public const string rebirth_message_ui_0 = "再闯过50关，您将会多获得";
    public const string rebirth_message_ui_1 = "您确定要现在涅槃吗？";

    /// <summary>
    /// The × is the multiplication sign character, not the letter x, and the token sits inside a
    /// color tag.
    /// </summary>
    public const string restartGameUI_0 = "涅磐次数× <color=#44c2ebff>[XXX]</color> 次";


    /// <summary>
    /// The five notification keys, 0 to 4, are plain text with no tokens or tags.
    /// </summary>
    public const string notification_0 = "天梯赛已经开始啦！想要元宝和仙友法宝吗？快来参赛吧！";
    public const string notification_1 = "吃饭之前先活动下手指，来点击赛与小伙伴一决高下吧！";
    public const string notification_2 = "在您离开的时间里，您的伙伴们帮您收集到了大量的铜钱哟！速来领取！";
    public const string notification_3 = "您已经好久没来了呦，嫦娥在召唤您！";
    public const string notification_4 = "大圣来了！";
    
    public const string deletePlayerID_0 = "账号删除";
    public const string deletePlayerID_1 = "删除账号后不可找回，请谨慎操作！";
    public const string deletePlayerID_2 = "请输入OK：";
    public const string deletePlayerID_3 = "确定要删除帐号吗？";
    /// <summary>
    /// This has the same text as serverTip_0, but getLanguage treats the two names as separate
    /// keys, so editing one leaves the other unchanged.
    /// </summary>
    public const string deletePlayerID_4 = "提示信息";


    public const string statistics_UI_0 = "统计数据";
    public const string statistics_UI_1 = "当前";
    public const string statistics_UI_2 = "累计";

    public const string payBag_UI_0 = "充值礼包";
    public const string payBag_UI_1 = "当前金额";


    public const string payBag_UI_2 = "当您的充值金额达到特定金额后，即可领取相应的礼包，充的越多越划算。";
    public const string payBag_UI_3 = "元";
    public const string payBag_UI_4 = "元礼包";
    public const string payBag_UI_5 = "恭喜您已领取所有档位的充值礼包！";

    /// <summary>
    /// The statistics_tag keys run from 0 to 16 with no gaps, so building "statistics_tag_" + i for
    /// i from 0 to 16 finds each one through getLanguage.
    /// </summary>
    public const string statistics_tag_0 = "仙友等级总计";
    public const string statistics_tag_1 = "暴击几率";
    public const string statistics_tag_2 = "DPS加成倍数";
    public const string statistics_tag_3 = "暴击伤害加成倍数";
    public const string statistics_tag_4 = "铜钱获得加成倍数";
    public const string statistics_tag_5 = "点击总数";
    public const string statistics_tag_6 = "获得铜钱总数";
    public const string statistics_tag_7 = "消灭妖怪总数";
    public const string statistics_tag_8 = "消灭妖王总数";
    public const string statistics_tag_9 = "暴击总数";
    public const string statistics_tag_10 = "激活QTE总数";
    public const string statistics_tag_11 = "获得蟠桃总数";
    public const string statistics_tag_12 = "开启宝箱总数";
    public const string statistics_tag_13 = "获得祥云宝箱总数";
    public const string statistics_tag_14 = "最高等级";
    public const string statistics_tag_15 = "涅槃次数";
    public const string statistics_tag_16 = "在线时长";


    public const string mall_ui_0 = "商城";
    public const string mall_ui_1 = "限时";

    /// <summary>
    /// The \n escapes become real line breaks in the stored string, splitting this rule text into
    /// three numbered lines.
    /// </summary>
    public const string mall_ui_2 = "1.运用法阵召唤仙友法宝，每天可召唤5次，首次召唤消耗100元宝，再次召唤90元宝，依次递减。\n2.每天8点刷新，刷新后可召唤次数重置为5次。\n3.召唤后将随机获得一件仙友法宝。";

    public const string mall_ui_3 = "刷新时间：";
    public const string payBox_ui_0 = "购买元宝";
    public const string payBox_ui_1 = "元宝不足，是否需要购买元宝。";

    public const string autoFight_ui_0 = "挂机";
    public const string autoFight_ui_1 = "初级挂机";
    public const string autoFight_ui_2 = "高级挂机";
    public const string autoFight_ui_3 = "挂机中...";
    public const string autoFight_ui_4 = "未解锁";
    /// <summary>
    /// Both autoFight unlock texts combine \n line breaks with a red color tag around their last
    /// line.
    /// </summary>
    public const string autoFight_ui_5 = "充值任意金额即可解锁\n效果：角色自动攻击1次/秒\n<color='#ff0000'>（自动攻击不会增长怒气）</color>";
    public const string autoFight_ui_6 = "购买月卡即可解锁\n效果：角色自动攻击4次/秒\n<color='#ff0000'>（自动攻击不会增长怒气）</color>";

    public const string monthCard_ui_0 = "购买月卡";
    public const string monthCard_ui_1 = "月卡特权";
    public const string monthCard_ui_2 = "已解锁";
    public const string monthCard_ui_3 = "初始3级怒气条";
    public const string monthCard_ui_4 = "转生多得50%蟠桃";
    public const string monthCard_ui_5 = "每日领取100元宝";
    public const string monthCard_ui_6 = "剩余[XXX]天";
    public const string monthCard_ui_7 = "查看";

    public const string switchAccount_ui_0 = "切换账号";
    public const string switchAccount_ui_1 = "您当前GameCenter账号下有另外一个角色，是否用以下数据覆盖本地数据？";
 
    public const string switchAccount_ui_2 = "角色名称：";
    public const string switchAccount_ui_3 = "神器数量：";
 
    public const string setUI_0 = "玩家ID：";

    public const string setUI_1 = "充值任意金额即可关闭祥云视频";
    public const string setUI_2 = "开启";
    public const string setUI_3 = "关闭";

    public const string bossTime_ui_0 = "信息提示";
    public const string bossTime_ui_1 = "很遗憾，挑战妖王失败了。挑战妖王有时间的限制，若挑战失败进度会一直卡在当前关卡，在您的实力得到提升后点击血条左方的<color=#00B376>挑战妖王</color>按钮，再次尝试挑战吧！";

    public const string offline_ui_0 = "在您离开的";
    public const string offline_ui_1 = "您的仙友一共为您收集了";

    public const string adPanel_ui_0 = "观看广告，来打开<color='#ff0000'>祥云宝箱</color>？";
    public const string adPanel_ui_1 = "观看广告";


    /// <summary>
    /// WelfareType_activeTask and WelfareType_everydayTask carry identical text, so the two welfare
    /// types show the same label.
    /// </summary>
    public const string WelfareType_activeTask = "每日任务";
    public const string WelfareType_loginReward = "七日登录";
    public const string WelfareType_trophy = "成就奖励";
    public const string WelfareType_rank = "排行榜";
    public const string WelfareType_monthCard = "月卡";
    public const string WelfareType_totalPayReward = "充值返利";
    public const string WelfareType_luckBox = "幸运宝箱";
    public const string WelfareType_everydayTask = "每日任务";

    public const string welfare_ui_0 = "福利";

    public const string luckBox_ui_0 = "免费刷新倒计时";
    public const string luckBox_ui_1 = "打开宝箱";
    public const string luckBox_ui_2 = "你要花费<color='#ff0000'>[XXX]</color>元宝打开宝箱吗？";

    /// <summary>
    /// loginReward_ui_0 and loginRewar_ui_0 differ by one letter; getLanguage matches names
    /// exactly, so each spelling finds only its own string.
    /// </summary>
    public const string loginReward_ui_0 = "第[XXX]天";
    public const string loginRewar_ui_0 = "最高关卡涅槃";


    public const string everydayTask_ui_0 = "每天可以完成4个日常任务，领取丰厚的奖励。每间隔24小时可以免费刷新一次，或者直接100元宝刷新。";
    

    /// <summary>
    /// passStageNum ends in a \t tab character, which is part of the returned text; none of the
    /// other task strings below has one.
    /// </summary>
    public const string passStageNum = "闯过[XXX]关\t";
    public const string playerLvUpNum = "提升[XXX]级主角等级";
    public const string heroLvUpNum = "提升[XXX]级仙友等级";
    /// <summary>
    /// useSkillNum and useShopSkillNum hold the same text, and in both the token [YYY] comes before
    /// [XXX] in reading order.
    /// </summary>
    public const string useSkillNum = "使用[YYY]技能[XXX]次";
    public const string buyOrLvUpArtifactNum = "购买或升级[XXX]件神器";
    public const string getWeaponNum = "获得[XXX]件仙友法宝";
    public const string buyHeroNum = "购买[XXX]个仙友";
    public const string useShopSkillNum = "使用[YYY]技能[XXX]次";
    public const string newGameNum = "进行[XXX]次转生";
    public const string angerLv = "怒气条达到[XXX]级";
    public const string tapNum = "点击超过[XXX]次";
    public const string angerQteTapNum = "施放QTE[XXX]次";
    public const string tapBattleOnce = "参加[XXX]次点击赛";
    public const string weekBattleOnce = "参加[XXX]次天梯赛";

    public const string ARTIFACT_STATE_0 = "没有足够的元宝熔炼神器!";
    public const string PRESTIGE_DESCRIPTION = "使用涅槃转生，即可获得能用来换取神器的蟠桃";
    /// <summary>
    /// SALVAGE_MESSAGE2 and SALVAGE_MESSAGE2S below hold identical text under two separate names.
    /// </summary>
    public const string SALVAGE_MESSAGE1 = "你已重新利用 [XXX] 个。";
    public const string SALVAGE_MESSAGE2 = "已发放 <color=#44c2ebff>[YYY]</color> 件蟠桃。";
    public const string SALVAGE_MESSAGE2S = "已发放 <color=#44c2ebff>[YYY]</color> 件蟠桃。";
    /// <summary>
    /// Each _DESCRIPTION string carries one [XXX] token followed by a percent sign, so a
    /// substituted 15 reads as 15%.
    /// </summary>
    public const string ThisHeroDamage_DESCRIPTION = "自身攻击力提升 [XXX]%";
    public const string TapDamagePassive_DESCRIPTION = "点击攻击力提升 [XXX]%";
    public const string TapDamageFromDPS_DESCRIPTION = "点击攻击力提升总 DPS 的 [XXX]%";
    public const string CritDamagePassive_DESCRIPTION = "暴击伤害提升 [XXX]%";
    public const string CritChance_DESCRIPTION = "暴击机率提升 [XXX]%";
    public const string AllBossDamage_DESCRIPTION = "对妖王的攻击力提升 [XXX]%";
    public const string GoldAll_DESCRIPTION = "掉落铜钱量提升 [XXX]%";
    public const string GoldTreasurePassive_DESCRIPTION = "宝箱铜钱数量提升 [XXX]%";
    public const string AllDamage_DESCRIPTION = "所有攻击力提升 [XXX]%";
    /// <summary>
    /// The ARTIFACT_EFFECT and ARTIFACT_DESC keys are numbered from 1 to 30, unlike the zero-based
    /// groups above, so getLanguage("ARTIFACT_EFFECT_0") finds no field.
    /// </summary>
    public const string ARTIFACT_EFFECT_1 = "妖王掉落铜钱";
    public const string ARTIFACT_EFFECT_2 = "妖怪掉落铜钱";
    public const string ARTIFACT_EFFECT_3 = "妖王生命值";
    public const string ARTIFACT_EFFECT_4 = "暴击机率";
    public const string ARTIFACT_EFFECT_5 = "挑战妖王时间";
    public const string ARTIFACT_EFFECT_6 = "吹毛成兵冷却时间";
    public const string ARTIFACT_EFFECT_7 = "火眼金睛冷却时间";
    public const string ARTIFACT_EFFECT_8 = "王霸之气冷却时间";
    public const string ARTIFACT_EFFECT_9 = "点石成金冷却时间";
    public const string ARTIFACT_EFFECT_10 = "大圣之怒冷却时间";
    public const string ARTIFACT_EFFECT_11 = "灭天一棒冷却时间";
    public const string ARTIFACT_EFFECT_12 = "吹毛成兵持续时间";
    public const string ARTIFACT_EFFECT_13 = "火眼金睛持续时间";
    public const string ARTIFACT_EFFECT_14 = "王霸之气持续时间";
    public const string ARTIFACT_EFFECT_15 = "点石成金持续时间";
    public const string ARTIFACT_EFFECT_16 = "大圣之怒持续时间";
    public const string ARTIFACT_EFFECT_17 = "暴击伤害";
    public const string ARTIFACT_EFFECT_18 = "宝箱出现机率";
    public const string ARTIFACT_EFFECT_19 = "宝箱铜钱数量";
    public const string ARTIFACT_EFFECT_20 = "铜钱获得数量";
    public const string ARTIFACT_EFFECT_21 = "获得10倍铜钱机率";
    public const string ARTIFACT_EFFECT_22 = "涅磐后获得的蟠桃";
    public const string ARTIFACT_EFFECT_23 = "仙友复活时间";
    public const string ARTIFACT_EFFECT_24 = "铜钱消耗";
    public const string ARTIFACT_EFFECT_25 = "关卡妖怪数量";
    public const string ARTIFACT_EFFECT_26 = "神器伤害加成";
    public const string ARTIFACT_EFFECT_27 = "在线获得的铜钱";
    public const string ARTIFACT_EFFECT_28 = "仙友死亡机率";
    public const string ARTIFACT_EFFECT_29 = "点击攻击力";
    public const string ARTIFACT_EFFECT_30 = "在线时的 DPS";
    public const string ARTIFACT_DESC_1 = "传闻指出，只有王国中最英勇的骑士才能拥有此盾牌。";
    public const string ARTIFACT_DESC_2 = "对赫娜塔的子民而言，这个护身符是件珍贵的宝藏。";
    public const string ARTIFACT_DESC_3 = "这件斗篷是兼具强大威力、危险和神秘力量的道具。";
    public const string ARTIFACT_DESC_4 = "这件精美神器散发着战士的气概，引发各路收藏家竞相争逐。";
    public const string ARTIFACT_DESC_5 = "此盾牌的声名远播，盾牌正面的中央部分仍刻有显赫世家的图腾。";
    public const string ARTIFACT_DESC_6 = "此药水源自当权者之手，效果超过实际所见。";
    public const string ARTIFACT_DESC_7 = "掌握资讯是争权夺位的关键，卷轴上的文字可能改变历史发展的洪流。";
    public const string ARTIFACT_DESC_8 = "此膏药是泰拉人民眼中的宝物，保证能发挥特定效果。";
    public const string ARTIFACT_DESC_9 = "很久以前，欧尔巴将这件垂饰卖给一个勤奋努力但适逢低潮、急需帮助的人。";
    public const string ARTIFACT_DESC_10 = "此神器从海外失而复返，拥有者特别珍惜它。";
    public const string ARTIFACT_DESC_11 = "此神器隶属于神圣家族，备受重视及尊崇。";
    public const string ARTIFACT_DESC_12 = "此强大神器适用于交战激烈之际，实属宝贵之物。";
    public const string ARTIFACT_DESC_13 = "此神器上的蜡封章，透漏了它的重要程度非同小可。";
    public const string ARTIFACT_DESC_14 = "地核中的裂痕是个极度不稳定的因素，亟待修补挽救。";
    public const string ARTIFACT_DESC_15 = "无论贫富阶级，昂贵的珠宝总能成功吸引众人目光，激起争名逐利的强烈欲望。";
    public const string ARTIFACT_DESC_16 = "这把斧头是裘卡的收藏之一，砍杀最凶狠恶毒的怪兽无往不利。";
    public const string ARTIFACT_DESC_17 = "这把遗留在战场上的独特宝剑攸关胜败关键。";
    public const string ARTIFACT_DESC_18 = "这颗特别的蛋可预见幸运与不幸之事的发生机率。";
    public const string ARTIFACT_DESC_19 = "这件代表好运的神器可为拥有者带来巨大财富。";
    public const string ARTIFACT_DESC_20 = "这件可创造财富的神器是最多人竞相争取的典籍。";
    public const string ARTIFACT_DESC_21 = "这只酒杯原属于伟大的探险家所有，偶尔会为拥有者带来好运。";
    public const string ARTIFACT_DESC_22 = "这件神器是蕴含财富的另一本典籍，记载着有关蟠桃的诸多秘密。";
    public const string ARTIFACT_DESC_23 = "这颗天使之心可为委靡不振的灵魂重新赋予生命。";
    public const string ARTIFACT_DESC_24 = "戴上戒指的人必定渴望吸引众人目光。";
    public const string ARTIFACT_DESC_25 = "照亮大地有助于歼灭敌方人马。";
    public const string ARTIFACT_DESC_26 = "只有拥有这罐神奇药水的人可以释放药剂的诱人效力。";
    public const string ARTIFACT_DESC_27 = "此灵药猛烈又辛辣，但其神奇功效却又令人无法抗拒。";
    public const string ARTIFACT_DESC_28 = "这件尖钩盔甲可在仙友深陷绝境时提供绝佳保护。";
    public const string ARTIFACT_DESC_29 = "这把战士的鎯头可让所有遭到挥击的敌人受伤加剧。";
    public const string ARTIFACT_DESC_30 = "只要谨慎地喝下这瓶药酒，力量与战力都会有所提升。";
    public const string ARTIFACT_EFFECT_DAMAGE = "所有攻击力";
    public const string PROMPT_NO_RELICS = "没有足够的蟠桃购买神器!";
    public const string PROMPT_NO_ARTIFACT = "没有神器可以购买了！";
    public const string PROMPT_ARTIFACT_MAX_LEVEL = "神器到达最高等级!";
    public const string PROMPT_NO_DIAMIND_REVIVE_HERO = "元宝不足，无法复活仙友!";
    public const string PROMPT_NO_DIAMIND_SELL_ARTIFACT = "元宝不足，熔炼神器!";
    public const string PROMPT_NO_RANK_DAY_REWARD = "已经领取过今日奖励!";
    public const string PROMPT_NO_DIAMIND_BUY_SAFE_TIME = "元宝不足，无法购买保护时间!";
    public const string PROMPT_NO_LEVEL_BUY_SAFE_TIME = "怒气等级为0无法购买保护时间!";
    public const string PROMPT_NO_DIAMIND_BUY_SKILL = "元宝不足，无法购买!";
    public const string PROMPT_BIND_ACCOUNT_SUSCCEE = "账号绑定成功！";
    public const string PROMPT_BIND_ACCOUNT_FAILE = "账号绑定失败！";
    public const string PROMPT_OFFLINE_GOLD = "离线铜钱获得<color=#9DC712>[XXX]</color>";
    public const string PROMPT_MAP_MOVE = "移动中。。。。。";
    public const string PROMPT_NO_DIAMIND_CHANGE_NAME = "元宝不足，无法更改名称！";
    public const string PROMPT_NO_USE_SKILL_BY_FAIRT = "技能正被祥云使用中！";
    /// <summary>
    /// ERR has the same text as GAME_STATE_0.
    /// </summary>
    public const string ERR = "请求异常，请重新登录！";
    public const string NOT_FOUND_ARTIFACT = "没有找到神器";
	/// <summary>
	/// These error-name keys are upper case with underscores; getLanguage is case-sensitive, so
	/// "not_found_player" finds nothing.
	/// </summary>
	public const string NOT_FOUND_PLAYER = "没有这个玩家";
	public const string NOT_ENOUGH_DIAMOND = "没有足够的元宝";
	public const string NOT_JOIN_WEEK_BATTLE = "不能参加比赛";
	public const string NOT_OVER_WEEK_BATTLE = "不能领奖";
	public const string NOT_SHOW_WEEK_BATTLE = "不能查看排名";
	public const string SESSION_EXPIRE = "会话过期";
	public const string HAD_RECIVE_PAYMENT_REWARD = "已经领取过该奖励了";
	public const string NOT_FOUND_REWARD = "没有找到这个奖励";
	public const string CAN_NOT_RECIVE_REWARD = "不能领取奖励";
	public const string IS_NOT_VIP = "不是月卡用户";
	public const string HAD_IS_VIP = "已经是月卡用户了";
	public const string NOT_FOUND_ORDERID = "没有找到订单号";
	public const string PAYMENT_INVALID = "支付校验失败";
	public const string ORDER_NOT_PAYMENT = "订单还没有支付";
	public const string ORDER_HAD_OVER = "订单已经完成";

    /// <summary>
    /// The constructor has nothing to set, because every constant and the cached instance are
    /// static.
    /// </summary>
    public UILanguage() {
		
	}

	/// <summary>
	/// Created by the static initializer when the class is first used; getLanguage uses it only to
	/// obtain the Type and as the object passed to GetValue, which ignores the object for a static
	/// or const field.
	/// </summary>
	private static UILanguage instance = new UILanguage ();

	/// <summary>
	/// Looks up a public field whose name equals property exactly, case included, and returns its
	/// value as a string; for example, getLanguage("damage") returns the damage label. A name with
	/// no public field makes GetField return null, and GetValue then throws a
	/// NullReferenceException; a null name makes GetField throw ArgumentNullException. The private
	/// instance field is never returned, because the default lookup covers public members only.
	/// </summary>
	public static string getLanguage(string property){
		Type cls = instance.GetType();
		FieldInfo field = cls.GetField(property);
		// Constants are read as static literal fields, and Convert.ToString returns a string
		// value's text unchanged.
		return Convert.ToString(field.GetValue(instance));
	}

}
