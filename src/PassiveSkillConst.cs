/// <summary>
/// The hero passive skill kinds, named as their BuffType; the value is the skill's icon number in
/// SpriteManager's hero skill list (10 is the evolve icon).
/// </summary>
public enum PassiveSkillConst
{
    ThisHeroDamage = 1,
    AllDamage = 2,
    TapDamagePassive = 3,
    CritChance = 4,
    GoldAll = 5,
    TapDamageFromDPS = 6,
    CritDamagePassive = 7,
    AllBossDamage = 8,
    GoldTreasurePassive = 9,
}
