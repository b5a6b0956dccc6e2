/// <summary>
/// Lists counted player actions; getWeaponNum is pinned to 7, so no member takes 6 and buyHeroNum
/// becomes 8.
/// </summary>
public enum ActiveType
{
    none,
    passStageNum,
    playerLvUpNum,
    heroLvUpNum,
    useSkillNum,
    buyOrLvUpArtifactNum,
    getWeaponNum = 7,
    buyHeroNum,
    useShopSkillNum,
    newGameNum,
    angerLv,
    tapNum,
    angerQteTapNum,
    tapBattleOnce,
    weekBattleOnce
}
