/// <summary>
/// Lists enemy kinds; Normal is pinned to 0, so Boss is 1 and Tap is 4.
/// </summary>
public enum EnemyType
{
    Normal = 0,
    Boss,
    Chest,
    Dungeon,
    Tap
}
