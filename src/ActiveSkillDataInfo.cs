/*
 * Holds one active skill's stats and its two countdowns, active time and cooldown, in anti-cheat
 * obscured types. ActivateSkill sets both timers from GetActiveTime and GetCooldownTime, which
 * scale stored base values by a player stat bonus chosen by buff type, then hands the skill to
 * SkillManager, which counts it down through DecreaseFromActiveTimer and
 * DecreaseFromCoolDownTimer. A positive active timer means the buff is running, and a cooldown at
 * or below zero means it can fire again. Magnitude grows linearly with skill level unless
 * SetAsFairySkill has pinned it to the strongest matching hero skill.
 */
using System;

using CodeStage.AntiCheat.ObscuredTypes;

public class ActiveSkillDataInfo : SkillDataInfo 
{
    public ObscuredFloat activatedMagnitude { get; protected set; }
    public ObscuredDouble activeTimer { get; protected set; }
    public ObscuredDouble coolDownTimer { get; protected set; }
    public ObscuredInt spacing { get; protected set; }
    public ObscuredFloat upgradeMagnitude { get; protected set; }

    /// <summary>
    /// Time stamp from GameControl.currentTime() taken on activation; DecreaseFromCoolDownTimer
    /// measures elapsed time against it, so it must share that clock's units with the cooldown
    /// values.
    /// </summary>
    public int lastReleaseTime;

    private ObscuredDouble baseActiveTime;
    private ObscuredDouble baseCoolDownTime;
    /// <summary>
    /// Set only by SetAsFairySkill; once isFairySkill is true, GetMagnitude returns this instead of
    /// the level-based value.
    /// </summary>
    protected ObscuredFloat fairySkillMagnitude;
    private bool isFairySkill;

    private string des;
    public ActiveSkillDataInfo(int skillID, int ownerID, string name, BuffType BuffType,
                                float magnitude, int requiredLevel, double unlockCost,
                                double activeTime, double coolDownTime, float upgradeMagnitude,
                                int spacing, string desc) :
        base(skillID, ownerID, name, 0, BuffType, magnitude, requiredLevel, unlockCost)
    {
        // Only base times are kept; effective durations are recomputed from the current stat
        // bonuses on every GetActiveTime and GetCooldownTime call.
        this.baseActiveTime = activeTime;
        this.baseCoolDownTime = coolDownTime;
        this.upgradeMagnitude = upgradeMagnitude;
        this.spacing = spacing;
        this.isGlobal = false;
        this.isActive = true;
        this.activeTimer = 0;
        this.coolDownTimer = 0;
        des = desc;
    }

    /// <summary>
    /// Returns false and changes nothing while the skill is running or cooling down, unless
    /// iTestForceToActive skips both checks. The magnitude at activation is kept in
    /// activatedMagnitude, separate from GetMagnitude's live value.
    /// </summary>
    public bool ActivateSkill(bool iTestForceToActive = false)
	{
        if (!iTestForceToActive)
        {
            if (IsSkillActivated() || !IsSkillActivatable())
            {
                return false;
            }
        }
        activeTimer = GetActiveTime();
        // Without the server flag the cooldown counts from activation and so covers the active
        // period too: active 30 and cooldown 600 give coolDownTimer 630, while with the flag it is
        // 600.
        if (GameServerVars.enablePermanentShadowClone) {
            coolDownTimer = GetCooldownTime();
        } else {
            coolDownTimer = GetActiveTime() + GetCooldownTime();
        }
        activatedMagnitude = GetMagnitude();
        SkillManager.instance.RunActiveSkillTimer(this);
        lastReleaseTime = GameControl.currentTime();
		return true;
	}

    /// <summary>
    /// Damage buff types show the magnitude as is; any other type is shown as a percentage, so a
    /// magnitude of 0.25 replaces [XXX] with 25.
    /// </summary>
    public override string GetDescription()
    {
        string str = string.Empty;
        str = des;
        // Special case for ShadowClone legacy.
        if (buffType == BuffType.ConstantDamage || buffType == BuffType.BurstDamage)
        {
            return str.Replace("[XXX]", GetMagnitude() + "");
        }
        return str.Replace("[XXX]", (GetMagnitude() * 100) + "");
    }

    public void DecreaseFromActiveTimer(double amount)
    {
        activeTimer -= amount;
    }

    /// <summary>
    /// coolDownTimer ends up derived from elapsed time rather than from amount: the full cooldown,
    /// plus active time when the permanent-clone flag is off, minus time since lastReleaseTime,
    /// clamped at zero. Cooldown 600, active 30 and a release 100 ago give 530.
    /// </summary>
    public void DecreaseFromCoolDownTimer(double amount)
    {
        coolDownTimer -= amount;

        double leftCD = GameServerVars.enablePermanentShadowClone ? GetCooldownTime() : GetActiveTime() + GetCooldownTime();

        leftCD = leftCD - (GameControl.currentTime() - lastReleaseTime);
        if (leftCD < 0) {
            leftCD = 0;
        }

        coolDownTimer = leftCD;
    }

    /// <summary>
    /// Scales baseActiveTime by one plus the duration bonus for the matching buff type; types with
    /// no listed stat keep the base time. Base 30 with a bonus of 0.5 gives 45.
    /// </summary>
    public double GetActiveTime()
    {
        double holyTimeIncrease = 0;
        if (buffType == BuffType.ConstantDamage)
        {
            holyTimeIncrease = PlayerManager.instance.GetStatBonus(BuffType.SkillConstantDamageDuration);
        }
        else if (buffType == BuffType.CritChance)
        {
            holyTimeIncrease = PlayerManager.instance.GetStatBonus(BuffType.SkillCriticalChanceBoostDuration);
        }
        else if (buffType == BuffType.HeroAttackSpeedActive)
        {
            holyTimeIncrease = PlayerManager.instance.GetStatBonus(BuffType.SkillHeroesAttackSpeedIncreaseDuration);
        }
        else if (buffType == BuffType.GoldTap)
        {
            holyTimeIncrease = PlayerManager.instance.GetStatBonus(BuffType.SKillTapGoldDuration);
        }
        else if (buffType == BuffType.TapDamageActive)
        {
            holyTimeIncrease = PlayerManager.instance.GetStatBonus(BuffType.SkillTapDamageIncreaseDuration);
        }
        return baseActiveTime * (1.0d + holyTimeIncrease);
    }

    /// <summary>
    /// Same pattern as GetActiveTime with cooldown stats, also covering BurstDamage; the bonus is
    /// added, so base 600 with a bonus of -0.2 yields 480.
    /// </summary>
    public double GetCooldownTime()
    {
        double holyTimeDecrease = 0;
        if (buffType == BuffType.ConstantDamage)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillConstantDamageCD);
        }
        else if (buffType == BuffType.CritChance)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillCriticalChanceBoostCD);
        }
        else if (buffType == BuffType.HeroAttackSpeedActive)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillHeroesAttackSpeedIncreaseCD);
        }
        else if (buffType == BuffType.GoldTap)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillTapGoldCD);
        }
        else if (buffType == BuffType.TapDamageActive)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillTapDamageIncreaseCD);
        }
        else if (buffType == BuffType.BurstDamage)
        {
            holyTimeDecrease = PlayerManager.instance.GetStatBonus(BuffType.SkillBurstDamageCD);
        }
        return baseCoolDownTime * (1.0d + holyTimeDecrease);
    }

    /// <summary>
    /// Adds upgradeMagnitude once per level above 1, treating level 0 like level 1: magnitude 0.1,
    /// upgrade 0.05 and level 3 give 0.2. A fairy skill ignores level entirely.
    /// </summary>
    public override float GetMagnitude()
    {
        int exponentForLevel = (int)skillLevel - 1;
        
        if (exponentForLevel < 0)
        {
            exponentForLevel = 0;
        }
        
        if (isFairySkill)
        {
            return fairySkillMagnitude;
        }

        return magnitude + upgradeMagnitude * exponentForLevel;
    }

    public double GetNextUpgradeCost()
    {
        // The exponent grows by spacing per level on top of requiredLevel: requiredLevel 50, level
        // 2 and spacing 25 raise heroUpgradeBase to the power 100, and the total is then scaled by
        // one plus the AllUpgradeCost bonus.
        double cost = GameServerVars.tapCostSlowDownLevel * System.Math.Pow(GameServerVars.heroUpgradeBase, requiredLevel + skillLevel * spacing) * GameServerVars.activeSkillCostMultiplier;
        double costBonus = PlayerManager.instance.GetStatBonus(BuffType.AllUpgradeCost);
        return cost * (1.0d + costBonus);
    }

    public bool IsSkillActivatable()
    {
        return coolDownTimer <= 0;
    }

    public bool IsSkillActivated()
    {
        return activeTimer > 0;
    }

    public void ResetTimers()
    {
        activeTimer = 0;
        coolDownTimer = 0;
    }

    /// <summary>
    /// Scans the player's hero skills for other skills with the same buff type and keeps the
    /// largest magnitude, never going below this skill's own base magnitude. The value is read once
    /// here, so later upgrades to those skills leave it unchanged until this is called again.
    /// </summary>
    public void SetAsFairySkill()
    {
        isFairySkill = true;
        float maxMagnitude = magnitude;

        foreach (int skillID in PlayerManager.instance.currentDataInfo.heroSkills)
        {
            ActiveSkillDataInfo activeSkill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[skillID];
            if (activeSkill != null && activeSkill != this && activeSkill.buffType == buffType && activeSkill.GetMagnitude() > maxMagnitude)
            {
                maxMagnitude = activeSkill.GetMagnitude();
            }
        }

        fairySkillMagnitude = maxMagnitude;
    }

    public void SetCooldown(double secondsLeft)
    {
        coolDownTimer = secondsLeft;
    }


    public void setActiveTime(double time) {
        activeTimer = time;
    }

    /// <summary>
    /// Unlocks on the first upgrade and raises the level by one; no cost is charged here, and each
    /// listener is notified only if set.
    /// </summary>
    public void UpgradeSkill()
    {
        if (!isUnlocked)
        {
            isUnlocked = true;
        }
        skillLevel += 1;

        if (GameControl.SkillStateChangedDelegate != null)
        {
            GameControl.SkillStateChangedDelegate(this);
        }

        if (ActionManager.ActiveSkillChangeEvent != null) {
            ActionManager.ActiveSkillChangeEvent(skillID);
        }
    }
}
