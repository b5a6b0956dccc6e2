/// <summary>
/// Normal is 0, so an unset fairy is a normal one.
/// </summary>
public enum FairyType
{
    Normal,
    GoldDiamond,
    MakeItRain,
    MakeItRainParty
}
