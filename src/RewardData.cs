/// <summary>
/// One row of a reward panel: what was given and how much (for shopSkill, the skill id).
/// </summary>
public class RewardData
{
    public RewardType type;
    public double num;
}
