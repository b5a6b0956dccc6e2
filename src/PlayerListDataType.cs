/// <summary>
/// The kind of row in the player list: the player, a skill, rebirth, or diamond rebirth.
/// </summary>
public enum PlayerListDataType
{
    player,
    skillType,
    salvage,
    diamondSalvage
}
