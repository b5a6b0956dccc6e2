/*
 * Declares the protobuf-net enums used by the game's messages: message ids, reply result codes,
 * week-battle statuses and luck-box kinds. Each member's ProtoEnum Value equals its C# value, and
 * that number is what goes on the wire. Changing or reusing a value therefore changes the meaning
 * of messages already exchanged. Unset enum fields read as 0. BattleStatus names 0, while
 * MessageType, MessageCode and LuckBoxType have no member at 0.
 */
namespace pritanex.game
{

    /// <summary>
    /// One value per request/reply pair, numbered in the order of the pairs in MessageBody. Replies
    /// echo the request's value, and proxies subscribe by the member name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
    public enum MessageType
    {
        /// <summary>
        /// Keep each ProtoEnum Name and Value equal to the member's own name and number when adding
        /// a member. Enums go on the wire as varints, and every value here is below 128, so each id
        /// costs a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_CHECK_VERSION", Value=1)]
        MSG_ID_CHECK_VERSION = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_LOGIN", Value=2)]
        MSG_ID_LOGIN = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_CREATE_PLAYER", Value=3)]
        MSG_ID_CREATE_PLAYER = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_LEVEL_UP", Value=4)]
        MSG_ID_LEVEL_UP = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_PassStage", Value=5)]
        MSG_ID_PassStage = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_USE_SKILL", Value=6)]
        MSG_ID_USE_SKILL = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_NEW_GAME", Value=7)]
        MSG_ID_NEW_GAME = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SELL_ARTIFACT", Value=8)]
        MSG_ID_SELL_ARTIFACT = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_PAYMENT", Value=9)]
        MSG_ID_PAYMENT = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_RELIVE", Value=10)]
        MSG_ID_RELIVE = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_TROPHY_COLLECT", Value=11)]
        MSG_ID_TROPHY_COLLECT = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_TROPHY_PROGRESS", Value=12)]
        MSG_ID_TROPHY_PROGRESS = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SHOW_RANK", Value=13)]
        MSG_ID_SHOW_RANK = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_GET_RANK_REWARD", Value=14)]
        MSG_ID_GET_RANK_REWARD = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_BUY_ANGER_TIME", Value=15)]
        MSG_ID_BUY_ANGER_TIME = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SHOW_WEEK_BATTLE", Value=16)]
        MSG_ID_SHOW_WEEK_BATTLE = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_JOIN_WEEK_BATTLE", Value=17)]
        MSG_ID_JOIN_WEEK_BATTLE = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_OVER_WEEK_BATTLE", Value=18)]
        MSG_ID_OVER_WEEK_BATTLE = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_TAKE_TAP_BATTLE_REWARD", Value=19)]
        MSG_ID_TAKE_TAP_BATTLE_REWARD = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_ACTIVE_TASK_COLLECT", Value=20)]
        MSG_ID_ACTIVE_TASK_COLLECT = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_ACTIVE_TASK_PROGRESS", Value=21)]
        MSG_ID_ACTIVE_TASK_PROGRESS = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_BIND_ACCOUNT", Value=22)]
        MSG_ID_BIND_ACCOUNT = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_NEW_PLAYER_PROGRESS", Value=23)]
        MSG_ID_NEW_PLAYER_PROGRESS = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_DELETE_PLAYER_ID", Value=24)]
        MSG_ID_DELETE_PLAYER_ID = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_CHANGE_PLAYER_NAME", Value=25)]
        MSG_ID_CHANGE_PLAYER_NAME = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_UPDATE_HISTORY_DATA", Value=26)]
        MSG_ID_UPDATE_HISTORY_DATA = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SHOW_TOTAL_PAYMENT", Value=27)]
        MSG_ID_SHOW_TOTAL_PAYMENT = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD", Value=28)]
        MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_BUY_GIFT", Value=29)]
        MSG_ID_BUY_GIFT = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SHOW_SHOP", Value=30)]
        MSG_ID_SHOW_SHOP = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_BUY_WEAPON", Value=31)]
        MSG_ID_BUY_WEAPON = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_RECIVE_VIP_REWARD", Value=32)]
        MSG_ID_RECIVE_VIP_REWARD = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_GEN_ORDERID", Value=33)]
        MSG_ID_GEN_ORDERID = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_LOGIN_REWARD", Value=34)]
        MSG_ID_LOGIN_REWARD = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_SHOW_LUCKBOX", Value=35)]
        MSG_ID_SHOW_LUCKBOX = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_OPEN_LUCKBOX", Value=36)]
        MSG_ID_OPEN_LUCKBOX = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_FLUSH_LUCKBOX", Value=37)]
        MSG_ID_FLUSH_LUCKBOX = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_FLUSH_DAILYQUEST", Value=38)]
        MSG_ID_FLUSH_DAILYQUEST = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_OVER_DAILYQUEST", Value=39)]
        MSG_ID_OVER_DAILYQUEST = 39,
        /// <summary>
        /// MSG_ID_RECORD_ORDERID is the highest id, at 40. A new request/reply pair takes 41, so
        /// existing numbers keep their meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MSG_ID_RECORD_ORDERID", Value=40)]
        MSG_ID_RECORD_ORDERID = 40
    }

    /// <summary>
    /// Reply result. Values start at 1, so a reply without a code reads as 0, which has no name.
    /// Every name but OK is also a UILanguage key for the prompt shown to the player.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageCode")]
    public enum MessageCode
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
        OK = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ERR", Value=2)]
        ERR = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND_ARTIFACT", Value=3)]
        NOT_FOUND_ARTIFACT = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND_PLAYER", Value=4)]
        NOT_FOUND_PLAYER = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_DIAMOND", Value=5)]
        NOT_ENOUGH_DIAMOND = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_JOIN_WEEK_BATTLE", Value=6)]
        NOT_JOIN_WEEK_BATTLE = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_OVER_WEEK_BATTLE", Value=7)]
        NOT_OVER_WEEK_BATTLE = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_SHOW_WEEK_BATTLE", Value=8)]
        NOT_SHOW_WEEK_BATTLE = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"SESSION_EXPIRE", Value=9)]
        SESSION_EXPIRE = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"HAD_RECIVE_PAYMENT_REWARD", Value=10)]
        HAD_RECIVE_PAYMENT_REWARD = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND_REWARD", Value=11)]
        NOT_FOUND_REWARD = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_RECIVE_REWARD", Value=12)]
        CAN_NOT_RECIVE_REWARD = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"IS_NOT_VIP", Value=13)]
        IS_NOT_VIP = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"HAD_IS_VIP", Value=14)]
        HAD_IS_VIP = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND_ORDERID", Value=15)]
        NOT_FOUND_ORDERID = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"PAYMENT_INVALID", Value=16)]
        PAYMENT_INVALID = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"ORDER_NOT_PAYMENT", Value=17)]
        ORDER_NOT_PAYMENT = 17,
        /// <summary>
        /// ORDER_HAD_OVER is the highest code, at 18. A new code takes 19 rather than reusing or
        /// shifting a number, since codes are matched by value when a reply is read.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ORDER_HAD_OVER", Value=18)]
        ORDER_HAD_OVER = 18
    }

    /// <summary>
    /// DEFAULT is 0, the value an unset status reads as.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BattleStatus")]
    public enum BattleStatus
    {
        /// <summary>
        /// DEFAULT and NONE are separate values. A status field never set reads as DEFAULT (0).
        /// NONE (1) appears only when a sender writes it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=0)]
        DEFAULT = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
        NONE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PREPARE", Value=2)]
        PREPARE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"OPEN", Value=3)]
        OPEN = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"CLOSE", Value=4)]
        CLOSE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"PLAY", Value=5)]
        PLAY = 5,
        /// <summary>
        /// OVER (6) is the highest status. A new status gets a new number rather than shifting
        /// these, because the values, not the order of declaration, are what is sent.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"OVER", Value=6)]
        OVER = 6
    }

    /// <summary>
    /// Kinds of luck box, numbered from 1 with no member at 0. An unset LuckBoxType field therefore
    /// reads as 0, which matches none of these names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LuckBoxType")]
    public enum LuckBoxType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"luck_gold", Value=1)]
        luck_gold = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"luck_diamond", Value=2)]
        luck_diamond = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"luck_tao", Value=3)]
        luck_tao = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"luck_multiple", Value=4)]
        luck_multiple = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"luck_skill", Value=5)]
        luck_skill = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"luck_weapon", Value=6)]
        luck_weapon = 6
    }

}
