/// <summary>
/// What a flying reward icon shows.
/// </summary>
public enum rewardIconType
{
    goldIcon,
    diamondIcon,
    relicsIcon,
    relicsSellIcon,
    heroIcon,
    heroWeapon,
    skillShopIcon
}
