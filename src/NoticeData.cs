/// <summary>
/// One notice from notice.bytes; time is in seconds since 1970.
/// </summary>
public class NoticeData
{
    public string title;
    public int time;
    public string content;
}
