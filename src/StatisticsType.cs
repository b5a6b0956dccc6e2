/// <summary>
/// History values that StatisticsManager.addProgress updates.
/// </summary>
public enum StatisticsType
{
    maxPlayerLevel,
    onLineTime,
    totalQTE
}
