/*
 * Keeps a player history record of lifetime statistics (highest level, online seconds, QTE count),
 * loads it from a file in the persistent data folder, and builds label/value rows for a statistics
 * screen. init must run first: it creates the history objects, reads the file, and allocates the
 * fixed rows that the two getters overwrite on every call. addProgress and changeOnLineTime change
 * _phd and set attrChange, and saveDataToLocal writes the file only while that flag is set.
 * setPlayerHistroyData reconciles a record from elsewhere by version number, and
 * sendUpdateToServer raises the version before pushing the local copy through StatisticsProxy.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;

public class StatisticsManager  {

	static GameHistoryData ghd;
	static string  path;
	static List<StatisticsTitleData> currentData;
	static List<StatisticsTitleData> accumulativeData;
	static float startTime;
	/// <summary>
	/// Dirty flag set by addProgress and cleared only by saveDataToLocal after a write, so
	/// unchanged data is not rewritten.
	/// </summary>
	static bool attrChange;
	static bool _init;
	static PlayerHistoryData _phd = null;
	
	/// <summary>
	/// Guarded by _init, so a second call returns at once and keeps the existing _phd and
	/// startTime.
	/// </summary>
	public  static void init(){
		if(_init)return;
		_init = true;
		// Baseline for changeOnLineTime, which adds the seconds elapsed since this point.
		startTime = Time.realtimeSinceStartup;
		path = Application.persistentDataPath + "/ghd.xxx";
		_phd = new PlayerHistoryData();
		ghd = new GameHistoryData();
		ghd.readData(path);
		ghd.getData(_phd);
		Debug.Log("数据路径:" + path);
		Debug.Log(_phd.version);
		currentData = new List<StatisticsTitleData>();
		// Exactly five rows, matching indices 0 to 4 in getCurrentData; the rows are reused, never
		// recreated.
		for(int i=0; i<5; ++i){
			currentData.Add(new StatisticsTitleData());
		}
		accumulativeData = new List<StatisticsTitleData>();
		// Twelve rows, matching indices 0 to 11 in getAccumulativeData.
		for(int i=0; i<12; ++i){
			accumulativeData.Add(new StatisticsTitleData());
		}

	}
	/// <summary>
	/// The higher version wins. Local 3 and incoming 5: the incoming record replaces _phd and is
	/// handed to ghd, but attrChange is left alone. Local 5 and incoming 3: this side pushes its
	/// own copy, which becomes version 6. Equal versions do nothing.
	/// </summary>
	public static void setPlayerHistroyData(PlayerHistoryData phd){
		if(_phd.version < phd.version){
			_phd = phd;
			ghd.setData(_phd);
		}else
			if(_phd.version > phd.version)sendUpdateToServer();
	}
	
	public static void sendUpdateToServer(){
		// The bump comes before setData and the send, so the pushed copy carries a higher version
		// than the one it was compared with.
		_phd.version++;
		ghd.setData(_phd);
		StatisticsProxy ss = NetManager.getProxyByName("StatisticsProxy") as StatisticsProxy;
		ss.sendUpdateHistroy(_phd);
	}
	/// <summary>
	/// Only these three types are handled; any other StatisticsType is ignored. For maxPlayerLevel,
	/// num is unused: the current player level is read instead and kept only if it is higher than
	/// the stored maximum.
	/// </summary>
	public static void addProgress(StatisticsType st,double num){
		if(st == StatisticsType.maxPlayerLevel){
			if(_phd.maxPlayerLevel < (int)PlayerManager.instance.currentDataInfo.playerLevel){
				_phd.maxPlayerLevel = (int)PlayerManager.instance.currentDataInfo.playerLevel;
				attrChange = true;
			}
		}else if(st == StatisticsType.onLineTime){
			// Convert.ToInt64 rounds to the nearest whole number, so 0.4 seconds adds 0 and 0.6
			// adds 1.
			_phd.onLineTime += System.Convert.ToInt64(num);
			attrChange = true;
		}else if(st == StatisticsType.totalQTE){
			_phd.totalQTE += System.Convert.ToInt32(num);
			attrChange = true;
		}
		
	}
	/// <summary>
	/// With startTime 100 and a current time of 130.4, this adds 30 and sets startTime to 130.4.
	/// </summary>
	public static void changeOnLineTime(){
		float num = Time.realtimeSinceStartup - startTime;
		if(num > 0){
			addProgress(StatisticsType.onLineTime,num);
			startTime = Time.realtimeSinceStartup;
		}
	}
	
	public static void saveDataToLocal(){
		if(attrChange){
			ghd.setData(_phd);
			ghd.writeData(path);
			attrChange = false;
		}
	}
	/// <summary>
	/// The five shared rows are overwritten in place and the same list is returned each time, so a
	/// caller holding an earlier result sees the new text.
	/// </summary>
	public static List<StatisticsTitleData> getCurrentData(){	
		StatisticsTitleData data;
		
		data = currentData[0];
		data.tagStr = "仙友等级总计";
		data.numStr = HeroManager.instance.getHerosTotalLevel().ToString();
		
		data = currentData[1];
		data.tagStr = "暴击几率";
		// F2 keeps two decimals, and the value is shown as a percentage as it stands, e.g. 12.5
		// shows as 12.50%.
		data.numStr = PlayerManager.instance.currentDataInfo.criticalChance.ToString("F2")+"%";
		
		data = currentData[2];
		data.tagStr = "DPS加成倍数";
		data.numStr = TrophyManager.instance.DPSMultiplier.ToString("F0");
		
		data = currentData[3];
		data.tagStr = "暴击伤害加成倍数";
		data.numStr = PlayerManager.instance.currentDataInfo.criticalDamageMultiplier.ToString("F0");
		
		data = currentData[4];
		data.tagStr = "铜钱获得加成倍数";
		// The bonus is scaled by 100 for display, e.g. 0.35 shows as 35.00%.
		data.numStr = (PlayerManager.instance.GetStatBonus(BuffType.GoldAll) * 100d).ToString("F2") + "%";
		
		return currentData;
	}
	/// <summary>
	/// Uses the same in-place reuse as getCurrentData, over twelve rows. Large totals go through
	/// StringUtil.ShowDoubleInShortString, counts use F0 with no decimals, and rows 5 and 9 come
	/// from the local history record rather than from trophy progress.
	/// </summary>
	public static List<StatisticsTitleData> getAccumulativeData(){
		StatisticsTitleData data;
		
		data = accumulativeData[0];
		data.tagStr = "点击总数";
		data.numStr = StringUtil.ShowDoubleInShortString(TrophyManager.instance.GetTrophyDataInfo(TrophyType.TapCount).currentProgress);
		
		data = accumulativeData[1];
		data.tagStr = "获得铜钱总数";
		data.numStr = StringUtil.ShowDoubleInShortString(TrophyManager.instance.GetTrophyDataInfo(TrophyType.CollectGold).currentProgress);
		
		data = accumulativeData[2];
		data.tagStr = "消灭妖怪总数";
		data.numStr = TrophyManager.instance.GetTrophyDataInfo(TrophyType.MonsterKill).currentProgress.ToString("F0");
		
		data = accumulativeData[3];
		data.tagStr = "消灭妖王总数";
		data.numStr = TrophyManager.instance.GetTrophyDataInfo(TrophyType.BossKill).currentProgress.ToString("F0");
		
		data = accumulativeData[4];
		data.tagStr = "暴击总数";
		data.numStr = TrophyManager.instance.GetTrophyDataInfo(TrophyType.CriticalAttackCount).currentProgress.ToString("F0");
		
		data = accumulativeData[5];
		data.tagStr = "激活QTE总数";
		data.numStr = _phd.totalQTE.ToString();
		
		data = accumulativeData[6];
		data.tagStr = "获得蟠桃总数";
		data.numStr = StringUtil.ShowDoubleInShortString(TrophyManager.instance.GetTrophyDataInfo(TrophyType.CollectRelics).currentProgress);
		
		data = accumulativeData[7];
		data.tagStr = "开启宝箱总数";
		data.numStr = TrophyManager.instance.GetTrophyDataInfo(TrophyType.ChestsOpened).currentProgress.ToString("F0");
		
		data = accumulativeData[8];
		data.tagStr = "获得祥云宝箱总数";
		data.numStr = TrophyManager.instance.GetTrophyDataInfo(TrophyType.FairyCount).currentProgress.ToString("F0");
		
		data = accumulativeData[9];
		data.tagStr = "最高等级";
		data.numStr = _phd.maxPlayerLevel.ToString();
		
		data = accumulativeData[10];
		// The rebirth count comes from the logged-in player held by LoginProxy.
		LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
		Player p =  lp.currentPlayer;
		data.tagStr = "涅槃次数";
		data.numStr = p.newGameCount.ToString();
		
		data = accumulativeData[11];
		data.tagStr = "在线时长";
		// Integer division truncates to whole hours, e.g. 7199 seconds shows as 1.
		long hour = _phd.onLineTime / 3600;
		data.numStr = string.Format("{0}{1}", hour, "小时");
		
		return accumulativeData;
	}
	

	

}

/// <summary>
/// One display row: a label and its formatted value.
/// </summary>
public class StatisticsTitleData{
	public string tagStr;
	public string numStr;
}
