/// <summary>
/// Lists condition kinds with implicit values, from gold 0 to playerskillallzero 6.
/// </summary>
public enum ConditionType
{
    gold,
    diamond,
    relics,
    playerLv,
    hero,
    stage,
    playerskillallzero
}
