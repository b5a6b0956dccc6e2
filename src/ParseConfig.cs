using System.Collections.Generic;
using System.Text;
using LitJson;

/// <summary>
/// Settings from StreamingAssets/config.bytes: a UTF-8 JSON object of string keys and string values,
/// e.g. {"serverPath":"http://host:8081/game.lc","resPath":"http://host:8081/","isShowAdmob":"false"}.
/// </summary>
public class ParseConfig
{
    static Dictionary<string, string> _data = new Dictionary<string, string>();

    public static void parse(byte[] bytes)
    {
        _data.Clear();
        JsonData json = JsonMapper.ToObject(Encoding.UTF8.GetString(bytes));
        foreach (string key in json.Keys)
        {
            _data[key] = json[key].ToString();
        }
    }

    /// <summary>
    /// The value of key, or null when the config does not have it.
    /// </summary>
    public static string getValueByKey(string key)
    {
        string value;
        _data.TryGetValue(key, out value);
        return value;
    }
}
