/// <summary>
/// Trophy ids. The config rows name them (trophiesInfoID) and the server sends the number, so
/// keep both the names and the values stable.
/// </summary>
public enum TrophyType
{
    ReachStage = 1,
    MonsterKill,
    BossKill,
    ChestsOpened,
    TapCount,
    CriticalAttackCount,
    JumpAttackCount,
    CollectGold,
    CollectRelics,
    HeroLevelUp,
    HeroDPS,
    OwnArtifacts,
    FairyCount,
    PrestigeCount
}
