// Stand-in for the TalkingData analytics plugin (TalkingDataGA, TDGAAccount, TDGAVirtualCurrency,
// TDGAItem, TDGAMission): each call writes one log line and nothing is sent.
using UnityEngine;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
        Debug.Log("TalkingData OnStart " + appId + " " + channelId);
    }

    public static void OnEnd()
    {
        Debug.Log("TalkingData OnEnd");
    }

    public static string GetDeviceId()
    {
        // This stub returns Unity's device identifier; the SDK returns the device id that
        // TalkingData generates itself.
        return SystemInfo.deviceUniqueIdentifier;
    }
}

public class TDGAAccount
{
    private readonly string accountId;

    private TDGAAccount(string accountId)
    {
        this.accountId = accountId;
    }

    public static TDGAAccount SetAccount(string accountId)
    {
        Debug.Log("TalkingData SetAccount " + accountId);
        return new TDGAAccount(accountId);
    }

    public void SetAccountName(string accountName)
    {
        Debug.Log("TalkingData SetAccountName " + accountId + " " + accountName);
    }

    public void SetLevel(int level)
    {
        Debug.Log("TalkingData SetLevel " + accountId + " " + level);
    }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        Debug.Log(string.Format("TalkingData OnChargeRequest {0} {1} {2} {3} {4} {5}", orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType));
    }

    public static void OnChargeSuccess(string orderId)
    {
        Debug.Log("TalkingData OnChargeSuccess " + orderId);
    }

    public static void OnReward(double virtualCurrencyAmount, string reason)
    {
        Debug.Log("TalkingData OnReward " + virtualCurrencyAmount + " " + reason);
    }
}

public static class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        Debug.Log("TalkingData OnPurchase " + item + " " + itemNumber + " " + priceInVirtualCurrency);
    }

    public static void OnUse(string item, int itemNumber)
    {
        Debug.Log("TalkingData OnUse " + item + " " + itemNumber);
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId)
    {
        Debug.Log("TalkingData OnBegin " + missionId);
    }

    public static void OnCompleted(string missionId)
    {
        Debug.Log("TalkingData OnCompleted " + missionId);
    }

    public static void OnFailed(string missionId, string cause)
    {
        Debug.Log("TalkingData OnFailed " + missionId + " " + cause);
    }
}
