/// <summary>
/// Today's progress on one event task. ActiveManager builds one per task that today's
/// ActiveTaskInfo row offers; skill tasks count only uses of useSkillId.
/// </summary>
public class ActiveDataInfo
{
    public ActiveType type;
    public int useSkillId;
    public int maxNum;
    public int currentNum { get; private set; }

    public bool isComplete
    {
        get { return currentNum >= maxNum; }
    }

    /// <summary>
    /// Adds num, never past maxNum.
    /// </summary>
    public void addProgress(int num)
    {
        currentNum = System.Math.Min(maxNum, currentNum + num);
    }

    /// <summary>
    /// Sets the progress to num when that is higher (a reached level or the server's count), never
    /// past maxNum.
    /// </summary>
    public void modifyProgress(int num)
    {
        if (num > currentNum)
        {
            currentNum = System.Math.Min(maxNum, num);
        }
    }
}
