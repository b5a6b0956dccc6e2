/// <summary>
/// The values index the reward sprite arrays and follow the argument order of
/// UIManager.showRewardUI, so they must not be reordered.
/// </summary>
public enum RewardType
{
    gold = 0,
    diamond = 1,
    relics = 2,
    weapon = 3,
    fairy = 4,
    shopSkill = 5
}
