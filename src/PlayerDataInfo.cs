/*
 * Holds the player hero's live state: gold, relics, diamonds, level, active skills, and the damage
 * and cost figures derived from them. The constructor seeds id, name and cost data from the hero
 * config for PlayerManager.instance.id and lists every active skill. It then overwrites name,
 * level and currencies from the logged-in server player, if any, and adds the pending
 * Global.goldSyncServer amount. The instance stays subscribed to GameControl.resetLoginDelegate
 * until clear() runs, and each relogin repeats that load. Currency changes raise
 * ActionManager.moneyChangeEvent, and level changes end in updatePlayerStats.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerDataInfo
{
    public double goldLostToPrestige;
    public double dpsLostToPrestige;
	private double _gold;
	//the time that player manually triggers Prestige
	public DateTime lastPrestige = DateTime.MinValue;
	//List of Active skills the player currently has
	public List<int> heroSkills = new List<int>();
	
	public PlayerDataInfo() {
		
		gameRes.HeroInfo heroInfo = GameConfig.getModel<gameRes.HeroInfo>(PlayerManager.instance.id);
		id = heroInfo.id;
		name = heroInfo.name;
		costMultiplier = heroInfo.costMultiplier;
		purchaseCost = heroInfo.cost;
		playerLevel = 1;
		
		initSkillId();
		init();
		// Global.goldSyncServer collects gold gained through AddGold, so it is added on top of the
		// server value here.
		if(Global.goldSyncServer > 0)
		{
			gold += Global.goldSyncServer;
		}
		
		// The static delegate keeps this instance referenced until clear() unsubscribes it.
		GameControl.resetLoginDelegate += resetLoginDelegateHandler;
	}
	
	public void clear()
	{
		heroSkills.Clear();
		
		GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
	}
	
	private void initSkillId()
	{
		Dictionary<int,gameRes.ActiveSkillsInfo> activeSkill = GameConfig.getDatas<gameRes.ActiveSkillsInfo>();
		foreach(gameRes.ActiveSkillsInfo skill in activeSkill.Values)
		{
			// IndexOf keeps the list free of duplicates; the order follows the dictionary's
			// enumeration.
			if(heroSkills.IndexOf(skill.skillId) == -1)
			{
				heroSkills.Add(skill.skillId);
			}
		}
	}
	#region Schema
	/// <summary>
	/// 重新登陆的时候要调用这个方法，
	/// 重新初始化玩家数据
	/// </summary>
	private void resetLoginDelegateHandler()
	{
		LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
		init();
		// Unlike in the constructor, the pending gold is added back here only when a server player
		// exists.
		if(loginProxy.currentPlayer != null && Global.goldSyncServer > 0)
		{
			gold += Global.goldSyncServer;
		}
	}
	/// <summary>
	/// 根据服务器数据初始化玩家数据
	/// </summary>
	private void init()
	{
		Debug.Log("playerDataInfo.init");
		LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
		// Without a logged-in player, the values already set are kept, such as level 1 from the
		// constructor.
		if(loginProxy.currentPlayer == null)
		{
			return;
		}
		pritanex.game.Player player = loginProxy.currentPlayer;

		name = player.playerName;
		// Level is floored at 1, so a server level of 0 becomes 1. Setting gold fires
		// moneyChangeEvent(1) before the final moneyChangeEvent(0).
		playerLevel = Math.Max(1, Convert.ToInt32(player.level));
		gold = player.gold;
        relics = player.artifactCount;
        diamonds = player.diamond;
        if (ActionManager.moneyChangeEvent != null)
        {
            ActionManager.moneyChangeEvent(0);
        }
	}
	#endregion
	
	#region Schema
	public ObscuredDouble relics { get; private set; }
	public ObscuredInt diamonds { get; private set; }

	/// <summary>
	/// Every assignment, including loads and clamps, raises moneyChangeEvent(1).
	/// </summary>
	public double gold
	{
		get{
			return _gold;
		}
		set{
			_gold = value;
			if(ActionManager.moneyChangeEvent != null)
			{
				ActionManager.moneyChangeEvent(1);
			}
		}
	}
	#endregion
	
	#region Getters & Setters
		
	public double costMultiplier { get; private set; }	
	public double criticalChance { get; private set; }
	public double criticalDamageMultiplier { get; private set; }
	public double currentDamage { get; private set; }	
	public int id { get; private set; }	
	public string name { get; private set; }
    public ObscuredDouble nextLevelDMGDiff { get; private set; }
    public ObscuredDouble nextUpgradeCost { get; private set; }
    public ObscuredInt playerLevel { get; private set; }	
	public ObscuredDouble purchaseCost { get; private set; }
	#endregion
	
	#region Public methods
	/// <summary>
	/// Stats are not recomputed here; updatePlayerStats brings damage and cost in line with the new
	/// level.
	/// </summary>
	public void SetPlayerProgress(double gold, int level){
        this.gold = gold;
        playerLevel = level;
	}
	
	public void AssignPlayerSkill(SkillDataInfo skill)
	{
		if(heroSkills.IndexOf(skill.skillID) == -1)
		{
			heroSkills.Add(skill.skillID);
		}
	}
	
	public void AssignPlayerSkill(int skillId)
	{
		if(heroSkills.IndexOf(skillId) == -1)
		{
			heroSkills.Add(skillId);
		}
	}
	#endregion
	
	#region Math functions 
	/// <summary>
	/// 获取主角在指定等级下patck
	/// </summary>
	/// <param name="iLevel"></param>
	/// <returns></returns>
	private double GetAttackDamageByLevel(int iLevel)
	{
		// Base tap damage is the level times tapDamageBase raised to the level. With a base of
		// 1.05, level 10 gives about 16.3.
		double baseDMG = iLevel * Math.Pow(GameServerVars.tapDamageBase, iLevel);
        double passiveAllDmg = PlayerManager.instance.GetStatBonus(BuffType.AllDamage);
		double passiveTapDmg = PlayerManager.instance.GetStatBonus(BuffType.TapDamagePassive);
		// A share of hero DPS is divided by one plus the active attack-speed bonus, so that boost
		// does not also raise tap damage.
		double tapDmgFromDPS = PlayerManager.instance.GetStatBonus(BuffType.TapDamageFromDPS) * ((double)HeroManager.instance.currentAllHeroDPS / (1 + PlayerManager.instance.GetStatBonus(BuffType.HeroAttackSpeedActive)));
		double activeTapDmgIncrease = PlayerManager.instance.GetStatBonus(BuffType.TapDamageActive);
		double artifactAllDamage = ArtifactManager.ArtifactDamageBonus;
		double artifactTapDamage = PlayerManager.instance.GetStatBonus(BuffType.TapDamageArtifact);
		double customizationAllDamage = PlayerManager.instance.GetStatBonus(BuffType.AllDamageCustomization);
		
		//apply bonus multiplier
		double tapDamage = (baseDMG * (1d + passiveAllDmg) +  tapDmgFromDPS) * (1 + passiveTapDmg) * (1 + activeTapDmgIncrease) * (1 + artifactAllDamage) * (1 + artifactTapDamage) * (1 + customizationAllDamage);
		
		// The DPS share is added before the multipliers, so every bonus also scales it. Results at
		// or below 1 become 1.
		if( tapDamage <= 1d ) {
			tapDamage = 1d;//minimum wack
		}

		return tapDamage;
	}	
	/// <summary>
	/// 获取玩家升級的消费
	/// </summary>
	/// <param name="iLevel"></param>
	/// <returns></returns>
	public double GetUpgradeCostByLevel(int iLevel)
	{		
		// The first factor is the offset plus the level, capped at tapCostSlowDownLevel. With an
		// offset of 5 and a cap of 15, level 3 uses 8 and level 20 uses 15. The total is rounded
		// up after the cost bonus.
		double val = Math.Min(GameServerVars.tapCostSlowDownLevel, GameServerVars.initialPlayerCostOffset + iLevel) * Math.Pow(GameServerVars.playerUpgradeBase, iLevel);		
		double passCostMultiplier = val * ( 1f + PlayerManager.instance.GetStatBonus(BuffType.AllUpgradeCost) );			
		return Math.Ceiling(passCostMultiplier);
	}
	/// <summary>
	/// 根据消费算能买多少级
	/// </summary>
	/// <param name="iGold"></param>
	/// <returns></returns>
	public int GetNumLevelsToUnlockByGivenGoldAmount(double iGold)
	{		
		return GetNumLevelsToUnlockByGivenGoldAmount( playerLevel, iGold );
	}
	/// <summary>
	/// 根据玩家当前等级和消费算能买多少级
	/// </summary>
	/// <param name="iStartLevel"></param>
	/// <param name="iGold"></param>
	/// <returns></returns>
	public int GetNumLevelsToUnlockByGivenGoldAmount(int iStartLevel, double iGold)
	{
		double statBonusValue = 1f + PlayerManager.instance.GetStatBonus(BuffType.AllUpgradeCost);
		// Inverts the geometric sum in GetUpgradeCostByMultiLevels and truncates the result. With
		// base 2, factor 1, no bonus, start level 0 and 7 gold, log(7+1)/log 2 gives 3 levels,
		// costing 1+2+4.
		double numLevelsAvailable =  Math.Log((iGold * (GameServerVars.playerUpgradeBase - 1F)) / 
											(statBonusValue * GameServerVars.tapCostSlowDownLevel *
											Math.Pow(GameServerVars.playerUpgradeBase, iStartLevel)) + 1F) /
											Math.Log(GameServerVars.playerUpgradeBase);
		return (int)numLevelsAvailable;
	}
	/// <summary>
	/// 根据级数获取升级需要的消费
	/// </summary>
	/// <param name="iLevels"></param>
	/// <returns></returns>
	public double GetUpgradeCostByMultiLevels(int iLevels)
	{
		return GetUpgradeCostByMultiLevels( playerLevel, iLevels );
	}

	/// <summary>
	/// 根据级数获取升级需要的消费
	/// </summary>
	/// <param name="iLevels"></param>
	/// <returns></returns>
	public double GetUpgradeCostByMultiLevels(int iStartLevel, int iLevels)
	{
		// Sums the per-level cost over iLevels levels from the start level as a geometric series.
		// Both multi-level formulas always use the capped factor tapCostSlowDownLevel.
		double val = GameServerVars.tapCostSlowDownLevel * Math.Pow(GameServerVars.playerUpgradeBase, iStartLevel) * (Math.Pow(GameServerVars.playerUpgradeBase, iLevels) - 1) / (GameServerVars.playerUpgradeBase - 1f);		
		double passCostMultiplier = val * (1f + PlayerManager.instance.GetStatBonus(BuffType.AllUpgradeCost));		
		return Math.Ceiling(passCostMultiplier);
	}
	/// <summary>
	/// 车出PlayerCostMultiplier的等级
	/// </summary>
	/// <returns></returns>
	public int LevelTo2ndCurveUpgradeCost()
	{
		// This is the level at which the offset plus the level reaches the cap in
		// GetUpgradeCostByLevel; for example, 15 minus 5 gives 10.
		return (int)GameServerVars.tapCostSlowDownLevel - (int)GameServerVars.initialPlayerCostOffset;
	}
	
	#endregion	
	
	#region Private methods
	public void SpendGold(double goldAmount)
	{
		gold -= goldAmount;
		
		// Gold is clamped at 0, so 50 minus 80 ends at 0. The setter fires the money event once
		// for the subtraction and again for the clamp.
		if( gold < 0 ) {
			gold = 0;
		}
		
		if (GameControl.GoldUpdateDelegate != null){
			GameControl.GoldUpdateDelegate();
		}	
	}
	
	public void UnlockSkill(int iSkillID)
	{
		SkillManager.instance.UnlockSkill(iSkillID);
	}	
	
	public void UpdateCriticalChance()
	{
		criticalChance = (double) (GameServerVars.criticalHitChanceBase + (float) PlayerManager.instance.GetStatBonus(BuffType.CritChance));
	}
	
	public void UpdateCriticalDamageMultiplier()
	{
        // For example, base 10, passive 0.5, artifact 0.2 and no customization bonus give 10.5
        // times 1.2, which is 12.6.
        criticalDamageMultiplier =
            (double)(float)((GameServerVars.criticalDamageBaseMultiplier + PlayerManager.instance.GetStatBonus(BuffType.CritDamagePassive))
            * (1d + PlayerManager.instance.GetStatBonus(BuffType.CritDamageArtifact))
            * (1d + PlayerManager.instance.GetStatBonus(BuffType.CritDamageCustomization)));
	}
	
	public void UpdatePlayerName(string playerName)
	{
		name = playerName;
	}
	
	public void updatePlayerStats()
	{
		currentDamage = GetAttackDamageByLevel(playerLevel);		
		// nextLevelDMGDiff is the damage gained from one more level; nextUpgradeCost is priced at
		// the current level.
		nextLevelDMGDiff = GetAttackDamageByLevel( playerLevel + 1 ) - currentDamage;		
		nextUpgradeCost = GetUpgradeCostByLevel(playerLevel);

        if (ActionManager.playerAttributeChangeEvent != null)
        {
            ActionManager.playerAttributeChangeEvent();
        }
	}

	public void UpgradePlayer(int iLevels = 1)
	{
        // Listeners of PlayerLevelUpgradedDelegate see the new level but the old damage and cost,
        // because updatePlayerStats runs last.
        playerLevel += iLevels;
		
		StatisticsManager.addProgress(StatisticsType.maxPlayerLevel,0);
		EverydayTaskProxy proxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
		proxy.addProgress(EverydayTaskType.playerLvUp,iLevels);
		ActiveManager.instance.addProgress(ActiveType.playerLvUpNum, iLevels);
		if(GameControl.PlayerLevelUpgradedDelegate != null)
		{	
			GameControl.PlayerLevelUpgradedDelegate();
		}

		updatePlayerStats();
	}
	
	public void AddGold(double goldAmount)
	{
        gold += goldAmount;
		// The same amount accrues in Global.goldSyncServer, which the constructor and the relogin
		// handler add back over the server gold.
		Global.goldSyncServer += goldAmount;
        GameSetManager.saveGoldSyncServer();

        TrophyManager.instance.UpdateCollectGoldTrophy(goldAmount);
	}	
	
	public void AddDiamond(int diamondAmount)
	{
        diamonds += diamondAmount;
        if (ActionManager.moneyChangeEvent != null)
        {
            ActionManager.moneyChangeEvent(ActionManager.MONEY_TYPE.LITDIAMOND);
        }
	}

    public void AddRelic(double relicAmount, bool salvageRefund = false)
    {
        relics += relicAmount;

        // Salvage refunds and non-positive amounts do not count toward the relic trophy.
        if (relicAmount > 0 && salvageRefund == false)
        {
            TrophyManager.instance.AddToTrophy(TrophyType.CollectRelics, relicAmount);
        }

        if (ActionManager.moneyChangeEvent != null)
        {
            ActionManager.moneyChangeEvent(ActionManager.MONEY_TYPE.RELICS);
        }
    }
	
	public bool CheckIfEnoughDiamond(int diamondAmount, string iConversionItem)
	{ 	
		// Returns true when the current diamonds cover the amount, including an exact match.
		if(diamonds < diamondAmount){
            return false;
        }
		
		else{
			return true;
        }
	}
	
	public void modifyRelics(double relics,bool isShow = false,Vector3 pos = new Vector3())
	{
		if(this.relics < relics)
		{
			/**
			 * <面板上显示的源>为<源服务器的当前值>加上<玩家这次获取的数量>
			 * 这个时候<源服务器的当前值>是不知道的，是<客户端数据>加上<玩家这次获取的数量>才是<源服务器的当前值>
			 * 客户端要更新自己的数据了，让<面板上显示的源>追随<源服务器的当前值>
			 * */
			this.relics = relics;
		}
		else
		{
			this.relics = relics;
		}
		// The relic trophy is set to the new total rather than incremented.
		TrophyManager.instance.SetTrophyAmount(TrophyType.CollectRelics,this.relics);

        if (ActionManager.moneyChangeEvent != null)
        {
            ActionManager.moneyChangeEvent(ActionManager.MONEY_TYPE.RELICS);
        }
	}
	
	public void modifyDiamond(int diamonds,bool isShow = false,Vector3 pos = new Vector3())
	{
		if(this.diamonds < diamonds)
		{
			/**
			 * <面板上显示的源>为<源服务器的当前值>加上<玩家这次获取的数量>
			 * 这个时候<源服务器的当前值>是不知道的，是<客户端数据>加上<玩家这次获取的数量>才是<源服务器的当前值>
			 * 客户端要更新自己的数据了，让<面板上显示的源>追随<源服务器的当前值>
			 * */
            if (isShow)
            {
                // A rise with isShow only shows the difference through DiamondEffect, and the
                // stored count stays unchanged; for example, going from 10 to 15 shows 5. Every
                // other case stores the value directly.
                int add = diamonds - this.diamonds;
                DiamondEffect.ShowDiamond(add, pos);
            }
            else
            {
                this.diamonds = diamonds;
            }
		}
		else
		{
			this.diamonds = diamonds;
		}
        if (ActionManager.moneyChangeEvent != null)
        {
            ActionManager.moneyChangeEvent(ActionManager.MONEY_TYPE.LITDIAMOND);
        }
	}
	
	public void modifyName(string nameStr)
	{
		this.name = nameStr;
	}
	#endregion
}
