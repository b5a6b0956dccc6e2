using System;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// An artifact at a level. Its config row gives the buff per level (effectPerLv, of the BuffType
/// named by bonusType), the all-damage bonus per level (damageBonus) and the relic cost curve
/// (costCoeff, costExpo). The list's buy slot has no row (info is null).
/// </summary>
public class ArtifactDataInfo
{
    public gameRes.ArtifactsInfo info { get; private set; }
    public ObscuredInt id { get; private set; }
    public BuffType buffType { get; private set; }
    public ObscuredInt lv;
    public ObscuredDouble relicsSpent;

    public ArtifactDataInfo(gameRes.ArtifactsInfo info)
    {
        this.info = info;
        if (info != null)
        {
            id = info.id;
            buffType = (BuffType)Enum.Parse(typeof(BuffType), info.bonusType);
        }
    }

    public int level
    {
        get { return lv; }
    }

    public bool AtMaxLevel
    {
        get { return lv >= info.maxLv; }
    }

    /// <summary>
    /// Relics for the next level: costCoeff * (lv + 1)^costExpo, rounded up. For example, coeff 2
    /// and expo 1.5 at level 3 give ceil(2 * 8) = 16.
    /// </summary>
    public double levelUpCost
    {
        get { return Math.Ceiling(info.costCoeff * Math.Pow(lv + 1, info.costExpo)); }
    }

    public float bonusPerLevel
    {
        get { return (float)info.effectPerLv; }
    }

    /// <summary>
    /// The buff this artifact adds at its level; depends on the level only, so the same amount that
    /// was added can be removed.
    /// </summary>
    public float totalBonus
    {
        get { return (float)(info.effectPerLv * lv); }
    }

    public float totalDamageBonusWithoutBoost
    {
        get { return (float)(info.damageBonus * lv); }
    }

    /// <summary>
    /// Damage bonus as it counts, raised by the artifact damage boost like ArtifactDamageBonus.
    /// </summary>
    public double totalDamageBonus
    {
        get { return totalDamageBonusWithoutBoost * (1 + PlayerManager.instance.GetStatBonus(BuffType.ArtifactDamageBoost)); }
    }

    /// <summary>
    /// What one more level adds to totalDamageBonus.
    /// </summary>
    public double nextDamageBonus
    {
        get { return info.damageBonus * (1 + PlayerManager.instance.GetStatBonus(BuffType.ArtifactDamageBoost)); }
    }

    public double totalRelicsSpent
    {
        get { return relicsSpent; }
    }

    /// <summary>
    /// Diamonds to salvage: scale * powerBase^(log base logBase of the relics spent), at least
    /// minimumSalvageCost. With the defaults (1, 5, 10) 10000 relics cost 5^4 = 625.
    /// </summary>
    public int salvageCost
    {
        get
        {
            double cost = GameServerVars.artifactSalvageCostBaseScale * Math.Pow(GameServerVars.artifactSalvagePowerBase, Math.Log(totalRelicsSpent, GameServerVars.artifactSalvageLogBase));
            return Math.Max(GameServerVars.minimumSalvageCost, (int)Math.Ceiling(cost));
        }
    }
}
