/*
 * Thin static wrapper over the TalkingData game analytics SDK. It starts and ends sessions,
 * registers the account, and forwards charge, reward, item and mission events. It remembers the
 * order id of the last charge request in payOrderId so that onChargeSuccess can report it later.
 * It also builds order ids from an IAP id and the current time.
 */
using UnityEngine;

public class TalkingDataPlugins {
    static string appid = "YOUR_TALKINGDATA_APP_ID";
    public static string payOrderId = string.Empty;

    //初始化方法
    public static void OnStart()
    {
        // Only an iPhone player on the IOS_PRO platform switches app id; the platform name is
        // passed as the channel for every platform.
        if (Application.platform == RuntimePlatform.IPhonePlayer && GameControl.currentPlatform == pritanex.game.PlatformType.IOS_PRO)
        {
            appid = "YOUR_TALKINGDATA_IOS_PRO_APP_ID";
        }   
        TalkingDataGA.OnStart(appid, GameControl.currentPlatform.ToString());
    }
    public static string GetDeviceId()
    {
        return TalkingDataGA.GetDeviceId();
    }
    public static void OnEnd()
    {
        TalkingDataGA.OnEnd();
    }

    /**
     * 账号信息
     */
    public static void setAccount(string accountId,string accountName,int level){
        TDGAAccount account = TDGAAccount.SetAccount(accountId);
        account.SetAccountName(accountName);
        account.SetLevel(level);
    }


    /**
     * 虚拟货币
     */
    public static void onChargeRequest(string orderId,string iapId,double currencyAmount,string currencyType,double virtualCurrencyAmount,string paymentType){
        // Remembered so onChargeSuccess can report this order without being given its id.
        payOrderId = orderId;
        TDGAVirtualCurrency.OnChargeRequest (orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
    }

    /// <summary>
    /// A stored payOrderId takes precedence over the argument. The argument is used only when
    /// nothing is stored, and nothing is reported when both are empty. The stored id is cleared
    /// afterwards in every case.
    /// </summary>
    public static void onChargeSuccess(string orderId = null){
        if(string.IsNullOrEmpty(payOrderId)){
            if(!string.IsNullOrEmpty(orderId)){
                TDGAVirtualCurrency.OnChargeSuccess (orderId);
            }
        }else{
            TDGAVirtualCurrency.OnChargeSuccess (payOrderId);
        }

        payOrderId = string.Empty;
    }

    /**
     * reward virtual money
     * */
    public static void OnReward(double virtualCurrencyAmount,string reason){
        TDGAVirtualCurrency.OnReward (virtualCurrencyAmount, reason);
    }

    /**
     * 购买道具
     * */
    public static void OnPurchase(string item,int num,double price){
        TDGAItem.OnPurchase (item, num, price);
    }
    public static void OnUse(string item,int num){
        TDGAItem.OnUse (item, num);
    }

    /**
     * 任务信息
     * */
    public static void OnBegin(string missionId){
        TDGAMission.OnBegin (missionId);
    }
    public static void OnComplete(string missionId){
        TDGAMission.OnCompleted (missionId);
    }
    public static void OnFailed(string missionId,string casue){
        TDGAMission.OnFailed (missionId, casue);
    }

    /// <summary>
    /// For example, iapId gem_1 with a currentTime of 12345 gives gem_1_12345.
    /// </summary>
    public static string createOrderId(string iapId){
        return string.Format("{0}_{1}",iapId,GameControl.currentTime());
    }
}
