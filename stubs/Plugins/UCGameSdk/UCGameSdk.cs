// Stand-in for the UC game SDK's Unity bridge. It answers as the native SDK does: a JSON message
// {"callbackType":..,"code":..,"data":..} sent to the "platformMessageCallBack" method of the
// object named "PlatformMessageHandle", a moment later (NativeAnswer). Init succeeds; login signs
// in the local account named by the environment variable LOCAL_UC_ACCOUNT (read into localAccount;
// its sid is the account), and fails when it is unset; pay always answers failed, unpaid; exit
// answers -702 (exit confirmed).
using System;
using UnityEngine;

public static class UCGameSdk
{
    public static string localAccount = Environment.GetEnvironmentVariable("LOCAL_UC_ACCOUNT");

    private static string sid = string.Empty;

    public static void setLogLevel(int logLevel)
    {
        Debug.Log("UCGameSdk setLogLevel " + logLevel);
    }

    public static void setOrientation(int orientation)
    {
        Debug.Log("UCGameSdk setOrientation " + orientation);
    }

    public static void setLoginUISwitch(int loginUISwitch)
    {
        Debug.Log("UCGameSdk setLoginUISwitch " + loginUISwitch);
    }

    public static void initSDK(bool debugMode, int logLevel, int cpid, int gameid, int serverid, string servername, bool enablePayHistory, bool enableLogout)
    {
        Debug.Log(string.Format("UCGameSdk initSDK cpid={0} gameid={1} serverid={2}", cpid, gameid, serverid));
        answer("InitSDK", 0, "init succeeded");
    }

    public static void login(bool enableGameAccount, string gameAccountTitle)
    {
        if (string.IsNullOrEmpty(localAccount))
        {
            answer("Login", -1, "no local account");
            return;
        }
        sid = localAccount;
        answer("Login", 0, "login succeeded");
    }

    public static string getSid()
    {
        return sid;
    }

    public static void createFloatButton()
    {
        Debug.Log("UCGameSdk createFloatButton");
    }

    public static void showFloatButton(double x, double y, bool visible)
    {
        Debug.Log(string.Format("UCGameSdk showFloatButton {0},{1} {2}", x, y, visible));
    }

    public static void destroyFloatButton()
    {
        Debug.Log("UCGameSdk destroyFloatButton");
    }

    public static void pay(bool allowContinuousPay, int amount, int serverId, string roleId, string roleName, string grade, string customInfo, string notifyUrl)
    {
        Debug.Log(string.Format("UCGameSdk pay {0} for {1} by {2}: not paid", amount, customInfo, roleName));
        answer("Pay", -1, "no payment service, not paid");
    }

    public static void exitSDK()
    {
        answer("ExitSDK", -702, "exit");
    }

    public static void submitExtendData(string dataType, string dataStr)
    {
        Debug.Log("UCGameSdk submitExtendData " + dataType + " " + dataStr);
    }

    private static void answer(string callbackType, int code, string data)
    {
        NativeAnswer.later(() =>
        {
            GameObject handle = GameObject.Find("PlatformMessageHandle");
            if (handle != null)
            {
                handle.SendMessage("platformMessageCallBack", "{\"callbackType\":\"" + callbackType + "\",\"code\":" + code + ",\"data\":\"" + data + "\"}");
            }
        });
    }
}
