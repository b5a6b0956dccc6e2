/// <summary>
/// Shop perks and fairy rewards. The config rows name them (powerUpID) and are keyed by the value.
/// </summary>
public enum PowerUpID
{
    BonusCash,
    PowerOfHolding,
    ClearSixSkillsCoolDownTime,
    HalfMonsterHP,
    BOMBOM,
    GuardianShield,
    GuardianShieldForBig,
    FairyGold,
    FairyGoldMonster,
    FairyDiamond,
    FairyDiamondPlus
}
