/// <summary>
/// Sound ids; each name is also the clip path under "sound/" that SoundManager loads.
/// </summary>
public enum SoundEnum
{
    gamebg,
    openPanel,
    enemyAttack,
    enemyHit,
    enemyDead,
    tapBattle,
    goldDrum,
    critDrum,
    ha,
    huo
}
