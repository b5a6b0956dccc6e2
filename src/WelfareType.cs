/// <summary>
/// Tabs of the welfare panel; WelfareType_none is 0 for no tab.
/// </summary>
public enum WelfareType
{
    WelfareType_none,
    WelfareType_loginReward,
    WelfareType_rank,
    WelfareType_everydayTask,
    WelfareType_activeTask,
    WelfareType_monthCard,
    WelfareType_totalPayReward,
    WelfareType_luckBox,
    WelfareType_trophy
}
