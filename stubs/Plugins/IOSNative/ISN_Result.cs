// Stand-in for the iOS native plugin's result types: ISN_Result (success or an error),
// ISN_Error, ISN_Singleton (one shared instance per type) and IOSNativeSettings.
public class ISN_Error
{
    public int code;
    public string description;

    public ISN_Error(int code, string description)
    {
        this.code = code;
        this.description = description;
    }
}

public class ISN_Result
{
    public bool IsSucceeded;
    public ISN_Error error;

    public ISN_Result(bool succeeded, ISN_Error error)
    {
        IsSucceeded = succeeded;
        this.error = error;
    }
}

public class ISN_Singleton<T> where T : new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}

public class IOSNativeSettings : ISN_Singleton<IOSNativeSettings>
{
    public string AppleId = string.Empty;
}
