using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// One hero: level, death, passive skills, and the damage and gold cost that follow from its
/// config row (gameRes.HeroInfo). Level 0 means not summoned yet; the last row of the hero list is
/// a HeroDataInfo without info.
/// </summary>
public class HeroDataInfo
{
	public gameRes.HeroInfo info;
	// Ids of this hero's passive skills, in config order
	public List<int> heroSkills = new List<int>();
	// Set when KillHero or RespawnHero really changed the state, so HandleHeroDeath moves the
	// skill buffs once
	private bool deathChanged;

	public int id { get; private set; }
	public string name { get; private set; }
	public ObscuredInt heroLevel { get; set; }
	public ObscuredBool isDead { get; private set; }
	public DateTime respawnTime { get; private set; }
	public ObscuredDouble currentDamage { get; private set; }
	public ObscuredDouble currentDPS { get; private set; }
	public ObscuredDouble currentCoolDown { get; private set; }
	public ObscuredDouble nextLevelDPSDiff { get; private set; }
	public ObscuredDouble nextUpgradeCost { get; private set; }
	public SkillDataInfo nextToBeBoughtSkill { get; private set; }
	public ObscuredDouble nextToBeBoughtSkillCost { get; private set; }

	/// <summary>
	/// Takes id and name from info and works out the stats; withSkills also collects the hero's
	/// skills once SkillManager has built them.
	/// </summary>
	public void updateInfo(bool withSkills = true)
	{
		id = info.id;
		name = info.name;
		if (withSkills && SkillManager.instance != null && SkillManager.instance.allSkillInfo != null)
		{
			foreach (SkillDataInfo skill in SkillManager.instance.allSkillInfo.Values)
			{
				if (skill.ownerID == id && !skill.isActive)
				{
					AssignHeroSkill(skill);
				}
			}
			UpdateNextToBeBoughtSkill();
		}
		updateStats();
	}

	public bool IsUnlocked()
	{
		return heroLevel > 0;
	}

	public bool UnlockHero()
	{
		if (IsUnlocked())
		{
			return false;
		}
		heroLevel = 1;
		UpdateNextToBeBoughtSkill();
		updateStats();
		return true;
	}

	/// <summary>
	/// Evolving (reaching heroEvolveLevel) costs the hero all its skills; they are learnt again
	/// from there on.
	/// </summary>
	public void UpgradeHero(int iLevels = 1)
	{
		int before = heroLevel;
		heroLevel += iLevels;
		if (before < GameServerVars.heroEvolveLevel && heroLevel >= GameServerVars.heroEvolveLevel)
		{
			foreach (int skillId in heroSkills)
			{
				if (SkillManager.instance.allSkillInfo[skillId].isUnlocked)
				{
					SkillManager.instance.LockSkill(skillId);
				}
			}
		}
		UpdateNextToBeBoughtSkill();
		updateStats();
	}

	/// <summary>
	/// Levels that may be bought at once before the evolve step (heroEvolveLevel - 1), which is
	/// bought alone; 0 once evolved, meaning no limit.
	/// </summary>
	public int GetLevelsToEvolve()
	{
		int evolveAt = GameServerVars.heroEvolveLevel - 1;
		if (heroLevel < evolveAt)
		{
			return evolveAt - heroLevel;
		}
		return heroLevel == evolveAt ? 1 : 0;
	}

	#region Costs
	/// <summary>
	/// Gold for iLevels levels from iStartLevel, where level L costs cost * costMultiplier^L (level
	/// 0 is the summon): the geometric sum cost*m^s*(m^n - 1)/(m - 1), like the player's. The evolve
	/// step and every level after it cost evolveCostMultiplier times more. For example, cost 10 and
	/// m 2 give 10, 20, 40, so two levels from 1 cost 60.
	/// </summary>
	public double GetUpgradeCostByMultiLevels(int iStartLevel, int iLevels)
	{
		double val = levelsCost(iStartLevel, iLevels);
		int evolved = Math.Max(iStartLevel, GameServerVars.heroEvolveLevel - 1);
		if (iStartLevel + iLevels > evolved)
		{
			val += (GameServerVars.evolveCostMultiplier - 1) * levelsCost(evolved, iStartLevel + iLevels - evolved);
		}
		return Math.Ceiling(val);
	}

	public double GetUpgradeCostByMultiLevels(int iLevels)
	{
		return GetUpgradeCostByMultiLevels(heroLevel, iLevels);
	}

	public double GetUpgradeCostByLevel(int iLevel)
	{
		return GetUpgradeCostByMultiLevels(iLevel, 1);
	}

	public double getHeroCostByLvZero()
	{
		return GetUpgradeCostByLevel(0);
	}

	/// <summary>
	/// Inverts the geometric sum; the cast floors, so the levels counted are affordable.
	/// </summary>
	public int GetNumLevelsToUnlockByGivenGoldAmount(int iStartLevel, double iGold)
	{
		int evolveAt = GameServerVars.heroEvolveLevel - 1;
		double m = info.costMultiplier;
		double first = levelsCost(iStartLevel, 1) * (iStartLevel >= evolveAt ? GameServerVars.evolveCostMultiplier : 1);
		int levels = (int)(Math.Log(iGold * (m - 1) / first + 1) / Math.Log(m));
		if (iStartLevel < evolveAt && iStartLevel + levels > evolveAt)
		{
			// The price rises at the evolve step, so count on from there with the gold left.
			levels = evolveAt - iStartLevel + GetNumLevelsToUnlockByGivenGoldAmount(evolveAt, iGold - GetUpgradeCostByMultiLevels(iStartLevel, evolveAt - iStartLevel));
		}
		return levels;
	}

	public int GetNumLevelsToUnlockByGivenGoldAmount(double iGold)
	{
		return GetNumLevelsToUnlockByGivenGoldAmount(heroLevel, iGold);
	}

	private double levelsCost(int iStartLevel, int iLevels)
	{
		double m = info.costMultiplier;
		return info.cost * Math.Pow(m, iStartLevel) * (Math.Pow(m, iLevels) - 1) / (m - 1) * (1 + PlayerManager.instance.GetStatBonus(BuffType.AllUpgradeCost));
	}
	#endregion

	#region Damage
	/// <summary>
	/// Damage of one attack: attack * level, heroTransformationAdjustment times more once evolved,
	/// raised by its ThisHeroDamage skills, the AllDamage buffs, the artifacts, its weapons
	/// (weaponUpgradeBonusDamage each) and times the full weapon set bonus (as WeaponUI shows).
	/// </summary>
	private double GetDamageByLevel(int iLevel)
	{
		double skillBonus = 0;
		foreach (int skillId in heroSkills)
		{
			SkillDataInfo skill = SkillManager.instance.allSkillInfo[skillId];
			if (skill.isUnlocked && skill.buffType == BuffType.ThisHeroDamage)
			{
				skillBonus += skill.GetMagnitude();
			}
		}
		double damage = info.attack * iLevel * (1 + skillBonus);
		if (iLevel >= GameServerVars.heroEvolveLevel)
		{
			damage *= GameServerVars.heroTransformationAdjustment;
		}
		return damage * (1 + PlayerManager.instance.GetStatBonus(BuffType.AllDamage))
			* (1 + PlayerManager.instance.GetStatBonus(BuffType.AllDamageCustomization))
			* (1 + ArtifactManager.ArtifactDamageBonus)
			* (1 + HeroManager.instance.getWeapon(id) * GameServerVars.weaponUpgradeBonusDamage)
			* Math.Max(1, (double)HeroManager.instance.currentFullWeaponSetBonus);
	}

	/// <summary>
	/// The hero attacks every attackTime seconds, shortened by the attack speed buff, so DPS is
	/// damage / currentCoolDown.
	/// </summary>
	private void updateStats()
	{
		currentCoolDown = info.attackTime / (1 + PlayerManager.instance.GetStatBonus(BuffType.HeroAttackSpeedActive));
		currentDamage = GetDamageByLevel(heroLevel);
		currentDPS = currentDamage / currentCoolDown;
		nextLevelDPSDiff = GetDamageByLevel(heroLevel + 1) / currentCoolDown - currentDPS;
		nextUpgradeCost = GetUpgradeCostByLevel(heroLevel);
	}

	/// <summary>
	/// Recomputes the stats and tells HeroManager (for the total DPS); iNotifyChange also tells the
	/// hero's panels.
	/// </summary>
	public void UpdateHeroStats(bool iNotifyChange = false)
	{
		updateStats();
		if (GameControl.HeroStatsUpdatedDelegate != null)
		{
			GameControl.HeroStatsUpdatedDelegate(this);
		}
		if (iNotifyChange && ActionManager.heroAttributeChangeEvent != null)
		{
			ActionManager.heroAttributeChangeEvent(id);
		}
	}
	#endregion

	#region Skills
	public void AssignHeroSkill(SkillDataInfo skill)
	{
		if (heroSkills.IndexOf(skill.skillID) == -1)
		{
			heroSkills.Add(skill.skillID);
		}
	}

	/// <summary>
	/// The first locked skill is next to buy once the hero reaches its required level (counted from
	/// heroEvolveLevel once evolved). It costs passiveSkillCostMultiplier times that level's price.
	/// </summary>
	public void UpdateNextToBeBoughtSkill()
	{
		nextToBeBoughtSkill = null;
		nextToBeBoughtSkillCost = 0;
		int levelOffset = heroLevel >= GameServerVars.heroEvolveLevel ? GameServerVars.heroEvolveLevel - 1 : 0;
		foreach (int skillId in heroSkills)
		{
			SkillDataInfo skill = SkillManager.instance.allSkillInfo[skillId];
			if (skill.isUnlocked)
			{
				continue;
			}
			if (heroLevel >= levelOffset + skill.requiredLevel)
			{
				nextToBeBoughtSkill = skill;
				nextToBeBoughtSkillCost = GetUpgradeCostByLevel(levelOffset + skill.requiredLevel) * GameServerVars.passiveSkillCostMultiplier;
			}
			break;
		}
	}

	/// <summary>
	/// Buys nextToBeBoughtSkill; the caller has checked that there is one and that gold covers it.
	/// </summary>
	public void UnlockNextSkill()
	{
		PlayerManager.instance.currentDataInfo.SpendGold(nextToBeBoughtSkillCost);
		SkillManager.instance.UnlockSkill(nextToBeBoughtSkill.skillID);
	}

	public void HandleSkillStateChanged(SkillDataInfo iSkill)
	{
		UpdateNextToBeBoughtSkill();
		UpdateHeroStats(true);
	}
	#endregion

	#region Death
	public void KillHero(DateTime iRespawnTime)
	{
		deathChanged = !isDead;
		isDead = true;
		respawnTime = iRespawnTime;
	}

	public void RespawnHero()
	{
		deathChanged = isDead;
		isDead = false;
	}

	/// <summary>
	/// After the hero died (false) or came back (true). Its global skills buff the player only
	/// while it lives, as SkillManager applies them.
	/// </summary>
	public void HandleHeroDeath(bool iRespawned)
	{
		if (deathChanged)
		{
			deathChanged = false;
			foreach (int skillId in heroSkills)
			{
				SkillDataInfo skill = SkillManager.instance.allSkillInfo[skillId];
				if (!skill.isUnlocked || !skill.isGlobal)
				{
					continue;
				}
				if (iRespawned)
				{
					PlayerManager.instance.AddStatBuff(skill.buffType, skill.GetMagnitude(), true);
				}
				else
				{
					PlayerManager.instance.RemoveStatBonus(skill.buffType, skill.GetMagnitude(), true);
				}
			}
		}
		UpdateHeroStats(true);
	}

	/// <summary>
	/// reviveDiamondCostMultiplier diamonds an hour of the time left, rounded up: 2.5 hours cost 30.
	/// </summary>
	public int GetDiamondAmountToRevive()
	{
		double hours = Math.Max(0, (respawnTime - GameControl.GetCurrentUTCTime()).TotalHours);
		return (int)Math.Ceiling(hours * GameServerVars.reviveDiamondCostMultiplier);
	}
	#endregion
}
