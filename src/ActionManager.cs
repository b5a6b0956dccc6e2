/*
 * Holds static delegate fields that serve as process-wide event hooks: one part of the game
 * attaches a handler and another invokes it, passing an Int32, a message object or an SDK status.
 * These are plain public fields rather than C# events, so any code can invoke, replace or clear
 * them. Each is null until a handler is attached, so invokers must check for null first.
 */
using System;
using pritanex.game;

public class ActionManager
{
    public static System.Action<Int32> moneyChangeEvent;
    public static System.Action playerAttributeChangeEvent;
    public static System.Action<Int32> ActiveSkillChangeEvent;
    public static System.Action<Int32> heroAttributeChangeEvent;
    public static System.Action<Int32> artifactAttributeChangeEvent;
    public static System.Action changePlayerNameReturnEvent;
    public static System.Action boxEffectPlayerEvent;
    public static System.Action autoFightStatsChangeEvent;

    public static System.Action platformSDKInitEvent;
    // 登录回调
    public static PlatformLoginHandler platformSDKLoginEvent;
    // 充值回调
    public static PlatformPayHandler platformSDKPayEvent;
    public static System.Action<SCShowTotalPayment> showTotalPayment;
    public static System.Action updateLoginReward;
    public static System.Action updateActiveSkill;
    public static System.Action refreshLuckBoxData;
    
    public static System.Action<LuckBox> openBoxCallBack;
    public static System.Action addHeroEvent;
    public static System.Action AndroidSwitchCallBack;

    public static System.Action showLoadingUI;

    // The SDKs report a failure without data, so the data argument is optional.
    public delegate void PlatformLoginHandler(PlatformMessageTypeLoginStats stats, object[] arr = null);
    /// <summary>
    /// A call that passes only the status leaves arr null, so handlers must check arr before
    /// indexing it.
    /// </summary>
    public delegate void PlatformPayHandler(PlatformMessageTypePayStats stats, object[] arr = null);

    /// <summary>
    /// The type passed to moneyChangeEvent: 0 everything, 1 gold, 2 diamonds, 3 relics.
    /// </summary>
    public static class MONEY_TYPE
    {
        public const int LITDIAMOND = 2;
        public const int RELICS = 3;
    }
}
