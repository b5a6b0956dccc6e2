/// <summary>
/// Lists daily task kinds, numbered implicitly from none 0 to fairyBox 8.
/// </summary>
public enum EverydayTaskType
{
    none,
    passStage,
    playerLvUp,
    heroLvUp,
    usePlayerSkill,
    buyOrLvUpArtifact,
    newGameCount,
    angleLv,
    fairyBox
}
