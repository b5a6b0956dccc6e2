using System;
using System.Globalization;

/// <summary>
/// Text helpers: short forms of big numbers, countdown times, splitting and asset paths.
/// </summary>
public class StringUtil
{
    static string[] _units = { "", "K", "M", "B", "T" };

    /// <summary>
    /// Below 1000 the whole number; from 1000 up one unit per factor 1000 (K, M, B, T, then aa, ab
    /// ... zz) with at most two decimals cut, not rounded: 1234 gives "1.23K", 999999 "999.99K".
    /// </summary>
    public static string ShowDoubleInShortString(double value)
    {
        if (value < 0)
        {
            return "-" + ShowDoubleInShortString(-value);
        }
        if (value < 1000)
        {
            return Math.Floor(value).ToString(CultureInfo.InvariantCulture);
        }
        int exp = (int)Math.Floor(Math.Log10(value) / 3);
        double num = Math.Floor(value / Math.Pow(1000, exp) * 100) / 100;
        string unit;
        if (exp < _units.Length)
        {
            unit = _units[exp];
        }
        else
        {
            int i = exp - _units.Length;
            unit = string.Format("{0}{1}", (char)('a' + i / 26), (char)('a' + i % 26));
        }
        return num.ToString("0.##", CultureInfo.InvariantCulture) + unit;
    }

    /// <summary>
    /// "HH:MM:SS"; with hideZeroHour an hour of 0 is left out ("MM:SS"). Negative times show 0.
    /// </summary>
    public static string showTimeHHMMSS(int time, bool hideZeroHour = false)
    {
        time = Math.Max(time, 0);
        if (hideZeroHour && time < 3600)
        {
            return ShowTimeMMSS(time);
        }
        return string.Format("{0:00}:{1:00}:{2:00}", time / 3600, time % 3600 / 60, time % 60);
    }

    public static string showTimeHHMMSS(TimeSpan time)
    {
        return showTimeHHMMSS((int)time.TotalSeconds);
    }

    public static string showTimeHHMM(int time)
    {
        time = Math.Max(time, 0);
        return string.Format("{0:00}:{1:00}", time / 3600, time % 3600 / 60);
    }

    /// <summary>
    /// "MM:SS"; the minutes are not capped at 59.
    /// </summary>
    public static string ShowTimeMMSS(int time)
    {
        time = Math.Max(time, 0);
        return string.Format("{0:00}:{1:00}", time / 60, time % 60);
    }

    /// <summary>
    /// Days, hours, minutes and seconds in words, e.g. "1小时5分钟0秒"; with hideZero the parts
    /// that are 0 are left out ("1小时5分钟"), leading zero parts always are.
    /// </summary>
    public static string showTimeByLanguage(int time, bool hideZero = false)
    {
        time = Math.Max(time, 0);
        int[] parts = { time / 86400, time % 86400 / 3600, time % 3600 / 60, time % 60 };
        string[] names = { "天", "小时", "分钟", "秒" };
        string str = string.Empty;
        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i] > 0 || (!hideZero && str != string.Empty) || (i == parts.Length - 1 && str == string.Empty))
            {
                str += parts[i] + names[i];
            }
        }
        return str;
    }

    public static string[] splitString(string str, string separator)
    {
        return str.Split(new string[] { separator }, StringSplitOptions.None);
    }

    public static char[] intToCharArray(int num)
    {
        return num.ToString(CultureInfo.InvariantCulture).ToCharArray();
    }

    /// <summary>
    /// The path without the extension of its file name: "assets/res/data/pb.bytes" gives
    /// "assets/res/data/pb".
    /// </summary>
    public static string getPathNoExtensions(string path)
    {
        int dot = path.LastIndexOf('.');
        return dot > path.LastIndexOf('/') ? path.Substring(0, dot) : path;
    }
}
