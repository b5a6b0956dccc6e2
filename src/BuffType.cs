/// <summary>
/// 	Buff type.
/// </summary>
public enum BuffType
{
    /// <summary>
    /// None is 0, so an unassigned BuffType field reads as no buff.
    /// </summary>
    None = 0,

    /// <summary>
    /// 加在attack上的加成
    /// 所有伤害
    /// </summary>
    AllDamage = 1,

    /// <summary>
    /// 法宝增加所有伤害
    /// </summary>
    AllDamageArtifact = 2,

    /// <summary>
    /// 萌新 落日余晖 英雄定制
    ///　所有伤害
    /// </summary>
    AllDamageCustomization = 3,

    /// <summary>
    /// 萌新 落日余晖 英雄定制
    /// 增加对 boss dps
    /// </summary>
    AllBossDamage = 4,

    /// <summary>
    /// 兔子死神增加当前英雄伤害（明明是“伤害”不应该是“攻速”）
    /// </summary>
    ThisHeroDamage = 5,

    /// <summary>
    /// 技能增加的攻速
    /// 英雄攻速
    /// </summary>
    HeroAttackSpeedActive = 6,

    /// <summary>
    /// 暴击率
    /// </summary>
    CritChance = 7,

    /// <summary>
    /// 法宝增加的暴击伤害
    /// </summary>
    CritDamageArtifact = 8,

    /// <summary>
    /// 被动技能增加的暴击伤害
    /// </summary>
    CritDamagePassive = 9,

    /// <summary>
    /// 英雄定制增加的暴击伤害
    /// </summary>
    CritDamageCustomization = 10,

    /// <summary>
    /// 点击伤害
    /// 被动技能增加点击加成
    /// </summary>
    TapDamagePassive = 11,

    /// <summary>
    /// 被动技能 点击伤害与秒伤挂钩
    /// </summary>
    TapDamageFromDPS = 12,

    /// <summary>
    /// 积分上的主动技能点击挂钩
    /// </summary>
    TapDamageActive = 13,

    /// <summary>
    /// 法宝增点击加成
    /// </summary>
    TapDamageArtifact = 14,

    /// <summary>
    /// 仅未使用
    /// </summary>
    HoldButtonDamage = 15,

    /// <summary>
    /// 常程目标
    /// </summary>
    ConstantDamage = 16,

    /// <summary>
    /// 爆发伤害
    /// </summary>
    BurstDamage = 17,

    /// <summary>
    /// 护法金钟
    /// </summary>
    GuardianShield = 18,

    /// <summary>
    /// 去掉怪物一半血量
    /// </summary>
    HalfMonsterHP = 19,

    /// <summary>
    /// 金币总加成
    /// </summary>
    GoldAll = 20,

    /// <summary>
    /// 四马开财 增加小怪金币
    /// </summary>
    GoldMinion = 21,

    /// <summary>
    /// 增加挂机收益
    /// </summary>
    GoldOnline = 22,

    /// <summary>
    /// 增加Boss金币收益
    /// </summary>
    GoldBoss = 23,

    /// <summary>
    /// 被动技能增加的秘宝收益
    /// </summary>
    GoldTreasurePassive = 24,

    /// <summary>
    /// 法宝增加的秘宝收益
    /// </summary>
    GoldTreasureArtifact = 25,

    /// <summary>
    /// 英雄定制增加的秘宝收益
    /// </summary>
    GoldTreasureCustomization = 26,

    /// <summary>
    /// 福至队友增加秘宝出现概率
    /// </summary>
    TreasureChance = 27,

    /// <summary>
    /// 增加点击爆宝几率
    /// </summary>
    GoldTap = 28,

    /// <summary>
    /// 增加暴击10倍金币概率
    /// </summary>
    Gold10xChance = 29,

    /// <summary>
    /// Boss生命修正
    /// </summary>
    BossLife = 30,

    /// <summary>
    /// Boss时间修正
    /// </summary>
    BossTime = 31,

    /// <summary>
    /// 需要击败的怪物数量修正
    /// </summary>
    MonstersRequiredToAdvance = 32,

    /// <summary>
    /// the skill constant damage CD
    /// 修正“常程目标冷却时间”
    /// </summary>
    SkillConstantDamageCD = 33,

    /// <summary>
    /// 修正战争动态
    /// </summary>
    SkillCriticalChanceBoostCD = 34,

    /// <summary>
    /// 修正大灌丁香
    /// </summary>
    SkillHeroesAttackSpeedIncreaseCD = 35,

    /// <summary>
    /// 修正东风吹财
    /// </summary>
    SkillTapGoldCD = 36,

    /// <summary>
    /// 修正奋力一击
    /// </summary>
    SkillTapDamageIncreaseCD = 37,

    /// <summary>
    /// 修正相思入骨
    /// </summary>
    SkillBurstDamageCD = 38,

    /// <summary>
    /// 修正“常程目标持续时间”
    /// </summary>
    SkillConstantDamageDuration = 39,

    /// <summary>
    /// 修正战争动态效果持续时间
    /// </summary>
    SkillCriticalChanceBoostDuration = 40,

    /// <summary>
    /// 大灌丁香效果持续时间
    /// </summary>
    SkillHeroesAttackSpeedIncreaseDuration = 41,

    /// <summary>
    /// 东风吹财的持续时间
    /// </summary>
    SKillTapGoldDuration = 42,

    /// <summary>
    /// 奋力一击的持续时间
    /// </summary>
    SkillTapDamageIncreaseDuration = 43,

    /// <summary>
    /// 仙尊古玩
    /// </summary>
    PrestigeRelic = 44,

    /// <summary>
    /// 修正英雄复活时间
    /// </summary>
    ReviveTime = 45,

    /// <summary>
    /// 增加所有升级花费的金币
    /// </summary>
    AllUpgradeCost = 46,

    /// <summary>
    /// 罗侯
    /// </summary>
    ArtifactDamageBoost = 47,

    /// <summary>
    /// 增加英雄死亡概率
    /// </summary>
    HeroDeathChance = 48,

    /// <summary>
    /// 使6种技能冷却全部清零
    /// </summary>
    ClearSixSkillsCoolDownTime = 49,

    /// <summary>
    /// 除以boss之外的怪物立刻死掉
    /// 冷10s 持续时间1s
    /// </summary>
    BOMBOM = 50,

    /// <summary>
    /// 护法金钟
    /// </summary>
    GuardianShieldForBig = 51,
}
