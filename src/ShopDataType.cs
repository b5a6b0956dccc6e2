/// <summary>
/// A shop row: a perk bought with diamonds, or a payment item.
/// </summary>
public enum ShopDataType
{
    skill,
    pay
}
