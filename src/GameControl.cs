/*
 * Holds process-wide game state and hooks as static members and runs the session flow around them.
 * login stores a callback, and when the login proxy reports completion, loginComplete marks the
 * game loaded, computes the offline time and then calls that callback. DoPrestige banks gold and
 * DPS totals, locks most skills, awards relics from the relic formulas below, resets heroes and
 * restarts progress through InitForNewGame. Offline gold comes from the seconds between the saved
 * exit time and currentTime, which adds the real time since startServerTime to serverTime. Other
 * systems subscribe to the static delegates and read the static settings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.IO;
public class GameControl
{
	public static string localResVersion;
	static GameControl sharedInstance;
	/// <summary>
	/// Filled by loadConfig from the protobuf asset; if that asset fails to load, it keeps its
	/// previous value.
	/// </summary>
	public static gameRes.GameResource gameConfig;

	public static System.Action newHelpDelegate;
	public static System.Action<ActiveSkillDataInfo> ActiveSkillActivatedDelegate;
	public static System.Action<ActiveSkillDataInfo> ActiveSkillDeactivatedDelegate;
	public static System.Action AllHeroesDPSUpdatedDelegate;
	public static System.Action<double, bool> DeltDamageDelegate;
	public static System.Action GoldUpdateDelegate;
	public static System.Action<HeroDataInfo> HeroDeathDelegate;
	public static System.Action<HeroDataInfo> HeroRespawnDelegate;
	public static System.Action<string> netHelpEvent;
	public static System.Action<HeroDataInfo> HeroStatsUpdatedDelegate;
	public bool isPrestiging;
	private bool isSyncingAccount = false;

	public static System.Action<int, int> refreshWeChatPic;
	public static System.Action<string, string> weChatShard;
	public static System.Action PlayerLevelUpgradedDelegate;
	public static System.Action PlayerStatsUpdatedDelegate;
	public static System.Action RelicUpdateDelegate;
	public static System.Action<SkillDataInfo> SkillStateChangedDelegate;
	public static System.Action StageProgressUpdateDelegate;
	public static System.Action<bool> SyncServerTimeDelegate;
	public static System.Action UpdateAllDamageDelegate;
	public static System.Action UpdateHeroAttackSpeedDelegate;
	public static System.Action resetLoginDelegate;
	/// <summary>
	/// Set by login and called once the server answers; when it is null, loginComplete skips both
	/// the offline-time check and the call.
	/// </summary>
	static System.Action initCallBack;
	public static System.Action restartDelegate;
	private System.DateTime lastSyncTime = System.DateTime.MinValue;
	private System.TimeSpan serverOffset = System.TimeSpan.Zero;


	public static bool checkVersion = false;

	public static pritanex.game.PlatformType currentPlatform = pritanex.game.PlatformType.IOS;

	public static string gameCenterAccount = string.Empty;
	public static string versionCode = "1.0.0";
	public static int resVersion = 0;
	public static long playerServerId = 0;
	public static string sessionKey = string.Empty;
	public static string playerName = string.Empty;
	public static float volume = 0.3f;
	public static float volume1 = 1f;

	public static EventManager GlobalEventManager = new EventManager ();

	/// <summary>
	/// Weights each dot-separated part of versionCode by a power of ten counted from the right, so
	/// "1.0.0" gives 1*100 + 0*10 + 0 = 100 and "1.2.3" gives 123. Convert.ToInt32 throws on a part
	/// that is not a number.
	/// </summary>
	public static int versionToInt(){
        string version = versionCode;
        string[] words = version.Split(new char[] { '.' });
        float sum = 0f;
        for (int i = 0; i < words.Length; i++)
        {
            sum += Convert.ToInt32(words[i]) * Mathf.Pow(10, words.Length - 1 - i);
        }
        return (int)sum;
	}

	private static bool _init = false;
	/// <summary>
	/// currentTime treats serverTime as the second count at the moment realtimeSinceStartup
	/// equalled startServerTime, so the two must be updated together.
	/// </summary>
	public static int serverTime = 0;
	public static float startServerTime = 0f;
	public static int showMsgByBossTime = 0;

	public static bool isShowMovie = false;
	public static bool openAdVideo = true;

	public static bool ignoreHSV = false;

	public static bool isGameLoaded = false;
	public static int rebirthType = 1;
	public static bool isCreatePlayer = false;
	public static bool isFirstPlayer = false;
	/// <summary>
	/// Read from PlayerPrefs by checkOffLineTime; a value of zero means no offline period is
	/// counted.
	/// </summary>
	public static int exitTime = 0;
	/// <summary>
	/// Lets the default checkOffLineTime call run only once per process.
	/// </summary>
	private static bool _getOfflineReward = false;
	public static void login(System.Action callBack){
		initCallBack = callBack;
		LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
		// The completion handler is registered before the request is sent so the reply can reach
		// it; the empty string is sent when there is no GameCenter account.
		loginProxy.loginCallBack = loginComplete;
		if (GameCenterHelper.account != null) {
			loginProxy.sendLogin (GameCenterHelper.account);
		} else {
			loginProxy.sendLogin (string.Empty);
		}
	}
    
	static void loginComplete(){
		isGameLoaded = true;
		if (initCallBack != null) {
			// Offline time is computed before the callback runs, so code started by the callback
			// can already read offlineTime.
			checkOffLineTime ();
			initCallBack ();
		}
	}

	//解析Protobuf二进制数据 
	public static void loadConfig(){
		
		TextAsset text = ResLoader.loadGameRes<TextAsset>("data/pb");
		// When the asset is missing, only a log line is written and GameConfig.parse still runs
		// below on the existing gameConfig.
		if(text!=null){
            Stream stream = new MemoryStream(text.bytes);
			gameConfig = ProtoBuf.Serializer.Deserialize<gameRes.GameResource>(stream);
			// The asset is released only after Deserialize has read the whole stream built from
			// its bytes.
			ResLoader.unload(text);
		}else{
			UnityEngine.Debug.Log("加载文件为空！！！");
		}
        GameConfig.parse ();

	}

	public static int currentTime(){
		// Example: serverTime 1000, startServerTime 5.0 and realtimeSinceStartup 12.7 give 1000 +
		// 7 = 1007; the elapsed part is truncated toward zero.
		float time = Time.realtimeSinceStartup - startServerTime;
		return serverTime + (int)time;
	}


	public static System.DateTime GetCurrentUTCTime(){
		return ConvertIntDateTime (currentTime ());
	}

	public static System.DateTime ConvertIntDateTime(double d)
	{
		System.DateTime time = System.DateTime.MinValue;
		// Seconds are added to the Unix epoch passed through the current time zone's ToLocalTime;
		// ConvertDateTimeInt subtracts the same base, so the two conversions invert each other.
		time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(d);
		return time;
	}

	public static double ConvertDateTimeInt(System.DateTime time)
	{
		double intResult = 0;
		System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		intResult = (time - startTime).TotalSeconds;
		return intResult;
	}


	public static void DoPrestige(int stage = 0)
	{
		// The gold and DPS totals are added to the lost-to-prestige counters before anything is
		// reset, so they capture the run being ended.
		PlayerManager.instance.currentDataInfo.goldLostToPrestige += PlayerManager.instance.currentDataInfo.gold;
		PlayerManager.instance.currentDataInfo.dpsLostToPrestige += HeroManager.instance.currentAllHeroDPS;
		PlayerManager.instance.currentDataInfo.lastPrestige = System.DateTime.UtcNow;

		CoinItem.DestroyAllStageCoins ();

		// Skills whose IDs are in this list stay unlocked; every other unlocked skill is locked,
		// and active ones also have their timers reset.
		List<int> keepSkills = new List<int> ();
		keepSkills.Add (914);
		keepSkills.Add (915);
		keepSkills.Add (916);
		keepSkills.Add (1000);
		keepSkills.Add (100);
		keepSkills.Add (101);
		keepSkills.Add (102);

		foreach (SkillDataInfo skillInfo in SkillManager.instance.allSkillInfo.Values)
		{
			if (skillInfo.isUnlocked) {
				if (keepSkills.IndexOf ((int)skillInfo.skillID) != -1) {
					continue;
				}
				SkillManager.instance.LockSkill ((int)skillInfo.skillID);
				if (skillInfo.isActive) {
					((ActiveSkillDataInfo)skillInfo).ResetTimers ();
				}
			}
		}


		// A positive stage replaces BattleManager's current stage in the stage part of the relic
		// formula; zero or a negative value keeps the current stage. The count is taken before
		// HeroManager.reset and InitForNewGame run.
		double totalRelic = GetPrestigeRelicCount (0);
		if (stage > 0) {
			totalRelic = GetPrestigeRelicCount (stage);
		}
		int relicUI = 30;
		if (Math.Floor (totalRelic) < relicUI) {
			relicUI = (int)Math.Floor (totalRelic);
		}
		PlayerManager.instance.currentDataInfo.AddRelic (totalRelic, false);
        // After the relics are added, the prestige counts once each toward the trophy, the daily
        // task and the activity progress.
        TrophyManager.instance.AddToTrophy(TrophyType.PrestigeCount, 1);
		EverydayTaskProxy everydayProxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
		everydayProxy.addProgress (EverydayTaskType.newGameCount, 1);
		ActiveManager.instance.addProgress (ActiveType.newGameNum, 1);

		// Heroes are reset before InitForNewGame; after that the menu list and restartDelegate
		// subscribers are notified.
		HeroManager.instance.reset ();
		InitForNewGame ();

		if (menuUI.refreshListHandler != null) {
			menuUI.refreshListHandler.Invoke ();
		}
		if (restartDelegate != null) {
			restartDelegate.Invoke ();
		}
		AngerManager.instance.newHelpLvUpFive ();
	}

	/// <summary>
	/// Divides the prestige relic total by the smaller of 30 and its whole part: 90 relics give 90
	/// / 30 = 3, 12 give 12 / 12 = 1, and 0 gives 0 / 0 = NaN, which is returned as 0.
	/// </summary>
	public static double getTotalRelic(){
		double totalRelic = GetPrestigeRelicCount (0);
		int relicUI = 30;
		if (Math.Floor (totalRelic) < relicUI) {
			relicUI = (int)Math.Floor (totalRelic);
		}
		double ave = 0;
		ave = totalRelic /relicUI;

		if (double.IsNaN (ave)) {
			return 0;
		}
		return ave;
	}


	/// <summary>
	/// Zeroes the gold sync counter and saves it, calls SetPlayerProgress(0, 1) and
	/// SetStageProgress(1, 1, 0, true), clears uncollected gold and shows the restart screen.
	/// </summary>
	public static void  InitForNewGame() {
		Global.goldSyncServer = 0;
		GameSetManager.saveGoldSyncServer ();
		PlayerManager.instance.currentDataInfo.SetPlayerProgress(0, 1);
		PlayerManager.instance.currentDataInfo.updatePlayerStats();
		BattleManager.instance.SetStageProgress(1, 1, 0, true);
		PlayerManager.instance.uncollectedGold = 0;
		PlayerManager.instance.rebirthEffect ();
		UIManager.showUI ("ui/MapUI/restartGameUI");
	}

	/// <summary>
	/// Each part is rounded separately before the two are summed. The sum is doubled when no
	/// unlocked hero is dead and multiplied by 1.5 with a month card. Example: 5 from hero levels
	/// and 10 from the stage give 15; that becomes 30 with all heroes alive and 45 with the card.
	/// </summary>
	public static double GetPrestigeRelicCount(int stage = 0)
	{
		double totalRelic = 0;

		totalRelic = Mathf.Round((float)GetHeroLevelPrestigeRelics());
		totalRelic += Mathf.Round((float)GetUnlockedStagePrestigeRelics(stage));

		if(GetHeroLevelAliveBonus())
			totalRelic *= 2;

		bool isWeekPay = ShopManager.isPayMonthCard ();
		if(isWeekPay){
			totalRelic *= 1.5d;
		}

		return totalRelic;
	}

	/// <summary>
	/// Returns only the extra that the 1.5 month-card multiplier adds in GetPrestigeRelicCount,
	/// always for the current stage. A doubled base of 30 gives 15 with the card (45 - 30), and 0
	/// without it.
	/// </summary>
	public static double GetPrestigeRelicByMonthCard()
	{
		double totalRelic = 0;

		totalRelic = Mathf.Round((float)GetHeroLevelPrestigeRelics());
		totalRelic += Mathf.Round((float)GetUnlockedStagePrestigeRelics(0));

		if(GetHeroLevelAliveBonus())
			totalRelic *= 2;

		bool isWeekPay = ShopManager.isPayMonthCard ();
		if(isWeekPay){
			totalRelic *= 0.5d;
		}else{
			totalRelic = 0;
		}

		return totalRelic;
	}

	public static double GetUnlockedStagePrestigeRelics(int stage = 0)
	{
		double totalRelic = 0;
		int checkStage = (int)BattleManager.instance.currentStage;
		if (stage > 0) {
			checkStage = stage;
		}
		// The baseline, subtraction, Math.Max and divider are all int, so the quotient is
		// truncated before Math.Pow. Stage 120 gives (120 - 75) / 15 = 3 and 3^1.7 ≈ 6.47, which
		// rounds up to 7 with no bonus. Stage 89 gives 14 / 15 = 0 and so 0 relics, as does any
		// stage up to the baseline.
		totalRelic += System.Math.Pow((System.Math.Max(0, checkStage - GameServerVars.RelicFromStageBaseline) / GameServerVars.RelicFromStageDivider), GameServerVars.RelicFromStagePower);
		totalRelic *= 1 + PlayerManager.instance.GetStatBonus(BuffType.PrestigeRelic);
		return Math.Ceiling(totalRelic);
	}

	public static double GetHeroLevelPrestigeRelics()
	{
		double totalRelics = 0;
		int totalHeroLevels = 0;
		foreach (HeroDataInfo heroInfo in HeroManager.instance.heroDataInfos.Values)
		{
			// Only unlocked, living heroes count. Example: a total level of 2500 gives 2500 / 1000
			// = 2.5. With no bonus, Math.Round rounds half to even, giving 2, and no extra relic
			// is added. With a 0.2 bonus the value is 3.0, rounded to 3, plus 1 because the bonus
			// exceeds 0.001, giving 4.
			if (heroInfo.IsUnlocked () && !heroInfo.isDead) {
				totalHeroLevels += heroInfo.heroLevel;
			}
		}

		totalRelics = (double)totalHeroLevels/(double)GameServerVars.RelicFromHeroLevel;

		totalRelics *= 1 + PlayerManager.instance.GetStatBonus (BuffType.PrestigeRelic);

		totalRelics = System.Math.Round (totalRelics);

	    if(PlayerManager.instance.GetStatBonus (BuffType.PrestigeRelic) > 0.001){
			++totalRelics;
		}

	
		
		return totalRelics;
	}

	/// <summary>
	/// Returns true when no unlocked hero is dead, including when there are no heroes at all.
	/// </summary>
	public static bool GetHeroLevelAliveBonus()
	{
		foreach (HeroDataInfo heroInfo in HeroManager.instance.heroDataInfos.Values)
		{
			if (heroInfo.IsUnlocked () && heroInfo.isDead) {
				return false;
			}
		}
		return true;
	}

	public static double getOfflineGoldByTime(double seconds,bool addGold = false){
		
		// Seconds are capped at offlineCapInSeconds and then divided by the time per kill (HP over
		// DPS plus the death animation time) to give kills, which are multiplied by the gold per
		// monster at the unlocked stage. Example: 100 s, HP 50 and DPS 100 give 0.5 + 0.5 = 1 s
		// per kill, so 100 kills; at 2 gold each that is 200 before the Gold10xChance bonus. With
		// zero DPS the result is 0.
		double checkSeconds = seconds;
		if(checkSeconds > GameServerVars.offlineCapInSeconds)
		{
			checkSeconds = GameServerVars.offlineCapInSeconds;
		}

		double heroTotalDamage2 = HeroManager.instance.currentAllHeroDPS;
		double monsterHP = BattleManager.instance.GetStageBaseHP ((int)BattleManager.instance.unlockedStage);
		double timeToKill = GameServerVars.monsterDeathAnimationTime;
		double monsterGold = BattleManager.instance.GetStageBaseGold ((int)BattleManager.instance.unlockedStage) * (1 + PlayerManager.instance.GetStatBonus (BuffType.GoldMinion));
		double goldToReward = 0d;
		if (heroTotalDamage2 > 0) {
			goldToReward = checkSeconds / (monsterHP / heroTotalDamage2 + timeToKill) * monsterGold;
		}

		// With factor fixed at 0, the (1 + factor) term below leaves the amount unchanged.
		double factor = 0;

		double OfflineGoldAmount = (goldToReward * (1 + factor) * (1 + PlayerManager.instance.GetStatBonus (BuffType.Gold10xChance)));
		if (addGold) {
			PlayerManager.instance.currentDataInfo.AddGold (OfflineGoldAmount);
		}
		return OfflineGoldAmount;
	}

	/// <summary>
	/// Seconds spent away; set by checkOffLineTime and cleared by clearOfflineTime or after the
	/// reward has been shown.
	/// </summary>
	public static int offlineTime{get;private set;}
	public static void clearOfflineTime(){
		offlineTime = 0;
	}
	public static void getOfflineRewardFun(Vector3 v){
		if (offlineTime == 0) {
			return;
		}
		// Gold is computed without being added (addGold is false). An amount below 1 is raised to
		// 1, and an amount of 10 or more is split into ten coins of a tenth each at v, so 250
		// gives ten coins of 25.
		double offlineGold =  getOfflineGoldByTime (offlineTime);
		if (offlineGold <= 1) {
			offlineGold = 1;
		}
		if (offlineGold >= 10) {
			for (int i = 0; i < 10; i++) {
				CoinItem.ShowCoin(offlineGold / 10,v);
			}
		} else {
			CoinItem.ShowCoin(offlineGold,v);
		}
		var desc = "离线铜钱获得<color=#9DC712>[XXX]</color>";
		// The [XXX] placeholder is replaced with the short-form amount before the prompt is shown.
		desc = desc.Replace ("[XXX]", StringUtil.ShowDoubleInShortString (offlineGold));
		PromptTextEffect.ShowPrompt (desc);
		// Clearing offlineTime here makes any later call return at once until checkOffLineTime
		// sets it again.
		offlineTime = 0;
	}
	public static void checkOffLineTime(bool b = false){
		// With b false the check runs only the first time per process; passing true bypasses that
		// guard.
		if (!b) {
			if (_getOfflineReward) {
				return;
			}
			_getOfflineReward = true;
		}
		if (PlayerPrefs.HasKey (GameSetManager.SaveKey.exitTime.ToString ())) {
			exitTime = PlayerPrefs.GetInt (GameSetManager.SaveKey.exitTime.ToString ());
			LoginProxy loginProxy = NetManager.getProxyByName ("loginProxy") as LoginProxy;
			pritanex.game.Player player = loginProxy.currentPlayer;
			// The saved exit time is forced to 0 for player ID 1. If no exit time is saved, the
			// static exitTime keeps its current value.
			if (player.playerId == 1) {
				exitTime = 0;
			}
		}
		Debug.Log ("aaa:" + exitTime);
		if (exitTime == 0) {
			offlineTime = 0;
			return;
		}
		// Both values must be on the same seconds scale, because offlineTime is their plain
		// difference.
		offlineTime = currentTime () - exitTime;
	}

	public delegate void callBack();

}
