/*
 * Holds game tuning values as static fields with fixed initial values, shared by every caller
 * without an instance. The relic formulas in GameControl read RelicFromHeroLevel and the three
 * RelicFromStage values, and the offline gold estimate reads offlineCapInSeconds and
 * monsterDeathAnimationTime. Several limits are stored as ObscuredInt, ObscuredFloat,
 * ObscuredDouble or ObscuredString from the Anti-Cheat Toolkit, which keep the value encoded in
 * memory and convert to and from the plain type. Only allServerVars and timeOffset are instance
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;


public class GameServerVars
{
	public static float activeSkillCostMultiplier = 3;
	public static float appLovinAdsChance = 0.5f;
	public static float appLovinInterstitial = 0.5f;
	public static float artifactCostBase = 1.35f;
	public static float artifactSalvageCostBaseScale = 1f;
	public static float artifactSalvageLogBase = 10;
	public static float artifactSalvagePowerBase = 5;
	public static int autoTapBoss = 10;
	public static int autoTapNormal = 5;
	public static float baseBigBossScale = 8.8f;
	public static float baseEnemyScale = 6;
	public static float baseSmallBossScale = 8;
	public static int bestValueIAPItem = 5;
	public static float bigBossDieChance = 0.4f;
	public static int bonusCashMonsterCount = 5000;
	public static int bonusSaleDiamondAmount = 1000;
	public static int bonusSaleWeaponAmount = 10;
	public static float bossGoldMultiplier = 1;
	public static bool canShowIAP1 = true;
	public static float chanceToShowIntAds = 0.05f;
	public static float charboostAdsChance = 0.1f;
	public static int cheatThresholdCount = 6;
	/// <summary>
	/// 540 seconds (9 minutes), stored as a double because TotalSeconds returns one.
	/// </summary>
	public static double cheatThresholdTime = TimeSpan.FromMinutes(9).TotalSeconds;
	/// <summary>
	/// 259200 seconds, which is three days.
	/// </summary>
	public static double cheatThresholdTimeHard = TimeSpan.FromDays(3).TotalSeconds;
	public static float criticalDamageBaseMultiplier = 10;
	public static float criticalHitChanceBase = 0.02f;
	public static float dMGScaleDown = 0.1f;
	public static float doomCostMultiplier = 2;
	public static float doomMaxPercentage = 2;
	public static int doomMinTapCount = 500;
	public static int drunkenHammerNerfDiamondsPerLevel = 30;
	public static float dungeonFairyGoldChance = 0.5f;
	public static bool enableChinaTransfer = false;
	public static bool enablePermanentShadowClone = true;
	public static bool enableTournament = true;
	public static float evolveCostMultiplier = 10;

	public static int firstStageToShowFairy = 6;
	public static int firstStageToShowIntAds = 50;
	public static int firstStageToShowRateGame = 30;
	public static int firstStageToShowRelic = 40;
	public static int firstStageToShowVideoAds = 30;
	public static int firstTimeSyncStageLimit = 400;
	public static int firstTimeSyncTimeLimit = 50;
	public static float forceFairyRewardDuration = 7;
	/// <summary>
	/// Reading these obscured values yields a plain float through the type's conversion.
	/// </summary>
	public static ObscuredFloat friendDamageBossMult = 0.1f;
	public static ObscuredFloat friendDamageMult = 1;
	public static int gamehiveAdsDiamondAmount = 25;
	public static int guardianShieldBaseCost = 100;
	public static float guardianShieldBaseSlope = 1;
	public static int guardianShieldBaseStage = 100;
	public static int heroEvolveLevel = 1001;
	public static float heroInefficiency = 0.019f;
	public static float heroInefficiencySlowDown = 15;
	public static float heroTransformationAdjustment = 200;
	public static float heroUpgradeBase = 1.075f;
	public static float hireFriendsPeriodHours = 0.25f;
	/// <summary>
	/// Array fields are static and mutable, so writing an element changes it for every reader.
	/// </summary>
	public static int[] iapRewards = new int[]{180, 500, 1200, 3100, 6500, 14000};
	public static int initialPlayerCostOffset = 3;
	public static float kiipChance = 0;
	public static float levelIneffiency = 0.904f;
	/// <summary>
	/// The explicit casts build the obscured value from the literal; the number it holds is the
	/// same one a plain field would hold.
	/// </summary>
	public static ObscuredFloat makeItRainPartyMult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.1f;//obscure
	public static ObscuredInt maxDiamonds = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)1000000;//obscure
	public static int maxFairySeconds = 120;
	public static int maxFriendsTapCount = 1500;
	public static int maxLeaderboardStage = 3000;
	public static int maxMultiplayerFriends = 50;
	public static ObscuredDouble maxRelics = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)10000000;//obscure
	public static ObscuredInt maxStage = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)3000;//obscure
	public static string messageContent = string.Empty;
	public static string messageID = string.Empty;
	public static int minFairySeconds = 60;

	public static int minimumSalvageCost = 35;
	public static ObscuredString minVersion = (CodeStage.AntiCheat.ObscuredTypes.ObscuredString)"1.0.0";
	/// <summary>
	/// Added to every kill in the offline gold estimate: with HP over DPS of 0.5 s, each kill takes
	/// 1 s.
	/// </summary>
	public static float monsterDeathAnimationTime = 0.5f;
	public static float monsterGoldMultiplier = 0.02f;
	public static float monsterGoldSlope = 0.00045f;
	public static float monsterHPBase1 = 1.57f;
	public static float monsterHPBase2 = 1.17f;
	public static float monsterHPLevelOff = 156;
	public static float monsterHPMultiplier = 18.5f;
	public static int mostPopularIAPItem = 3;
	public static float multiplayerTimeoutDuration = 55;
	public static bool needToHideMultiplayerButton = false;
	public static bool needToReardDrunkenHammer = false;
	public static bool needToShowBannedPanel = true;
	public static bool needToVerifyIAP = true;
	public static float noMoreMonsterGoldSlope = 150;
	public static bool nullRefNeedsToCrashGame = true;
	public static int numberOfMonstersInWave = 10;
	/// <summary>
	/// 345600 seconds (four days). getOfflineGoldByTime clamps elapsed time to this value, so five
	/// days offline pays the same as four.
	/// </summary>
	public static double offlineCapInSeconds = TimeSpan.FromDays(4).TotalSeconds;
	public static float passiveSkillCostMultiplier = 5;
	public static float playerUpgradeBase = 1.074f;
	public static int powerHoldingHitCount = 30;
	/// <summary>
	/// Hero levels per relic in GetHeroLevelPrestigeRelics: 2500 total levels give 2.5 before
	/// rounding.
	/// </summary>
	public static int RelicFromHeroLevel = 1000;
	/// <summary>
	/// Stages at or below 75 add no stage relics. GetUnlockedStagePrestigeRelics subtracts this
	/// value, integer-divides by RelicFromStageDivider and raises the quotient to
	/// RelicFromStagePower, so stage 150 gives 75 / 15 = 5 and 5^1.7 ≈ 15.4.
	/// </summary>
	public static int RelicFromStageBaseline = 75;
	/// <summary>
	/// Because the division is integer division, each 15 stages above the baseline form one step:
	/// stages 90 to 104 all give a quotient of 1, and stage 105 gives 2.
	/// </summary>
	public static int RelicFromStageDivider = 15;
	/// <summary>
	/// Applied as a double exponent; a quotient of 1 gives 1 relic before the bonus and ceiling,
	/// whatever this value is.
	/// </summary>
	public static double RelicFromStagePower = 1.7;
	public static bool reportFailedIAP = true;
	public static int reviveDiamondCostMultiplier = 12;
	public static int secondsToResetGame = 60;
	public static float skillResetCostMultiplier = 20;
	public static float smallBossDieChance = 0;
	public static int[] specialIAPRewards = new int[]{750, 8000};
	public static int stageNumToShowTreasureBox = 11;
	/// <summary>
	/// 900 seconds, cast down to float.
	/// </summary>
	public static float syncClicksDelaySeconds = (float)TimeSpan.FromMinutes(15).TotalSeconds;
	public static int tapCostSlowDownLevel = 25;
	public static float tapDamageBase = 1.05f;
	public static float tapjoyAdsChance = 0.1f;
	public static float[] themeMultiplierSequence = new float[]{2, 4, 6, 7, 10};
	public static float treasureBoxChance = 0.02f;
	public static float treasureBoxGoldMultiplier = 10;
	public static float unityAdsChance = 0.3f;
	public static int unlockPrestigeLevel = 600;
	public static float vungleChance = 0f;
	public static float vungleNoneIncentChance = 0.05f;
	public static float weaponUpgradeBonusDamage = 0.5f;
	/// <summary>
	/// Created per instance, unlike the static tuning fields, so each GameServerVars object has its
	/// own dictionary.
	/// </summary>
	public Dictionary<string, string> allServerVars = new Dictionary<string, string>();
	private TimeSpan timeOffset = TimeSpan.Zero;
}
