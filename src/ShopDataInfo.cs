/// <summary>
/// Bundles a shop entry's type, first-purchase flag, payment info and power data.
/// </summary>
public class ShopDataInfo
{
    public ShopDataType type;

    public bool isFirst;
    public gameRes.PayInfo payInfo;
    public PowerDataInfo pdi;
}
