using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Notices from the resource server's notice.bytes: a JSON array of
/// {"platform":"ios,ios_pro,uc","title":"..","content":"..","time":t,"startTime":t,"endTime":t},
/// times in seconds since 1970. A notice shows on the platforms listed and from startTime to
/// endTime, both included.
/// </summary>
public class NoticeParse
{
    static JsonData _data;

    public static void startParse(string text)
    {
        _data = JsonMapper.ToObject(text);
    }

    /// <summary>
    /// Appends to list the notices for platform that are showing at time now.
    /// </summary>
    public static void getData(List<NoticeData> list, string platform, int now)
    {
        for (int i = 0; i < _data.Count; i++)
        {
            JsonData item = _data[i];
            if (Array.IndexOf(((string)item["platform"]).Split(','), platform) == -1)
            {
                continue;
            }
            if ((int)item["startTime"] > now || (int)item["endTime"] < now)
            {
                continue;
            }
            NoticeData nd = new NoticeData();
            nd.title = (string)item["title"];
            nd.content = (string)item["content"];
            nd.time = (int)item["time"];
            list.Add(nd);
        }
    }
}
