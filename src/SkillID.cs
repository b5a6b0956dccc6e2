/// <summary>
/// Skill ids the code names. Constants rather than an enum, so they compare with skillID directly.
/// </summary>
public static class SkillID
{
    /// <summary>
    /// The rage skill that anger level 5 fires (AngerManager).
    /// </summary>
    public const int WarInstinct = 101;
}
