#pragma warning disable CS1591, CS0612, CS3021
namespace pritanex.game
{

    /// <summary>
    /// The Name in ProtoContract is the name this enum has in protobuf schemas. It is separate from
    /// the C# identifier, so renaming one does not rename the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ModelType")]
    public enum ModelType
    {
            
        /// <summary>
        /// Value is the number protobuf-net writes for this member. No member is 0, so
        /// default(ModelType) is 0 and matches no named member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PLAYER", Value=1)]
        PLAYER = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HERO", Value=2)]
        HERO = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIFACT", Value=3)]
        ARTIFACT = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SKILL", Value=4)]
        SKILL = 4
    }
    
    /// <summary>
    /// Members run from IOS = 1 to TELECOM = 36, one step apart. A new member needs an unused
    /// number, because renumbering an existing one would make already encoded numbers decode as a
    /// different member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlatformType")]
    public enum PlatformType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=1)]
        IOS = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UC", Value=2)]
        UC = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"XIAOMI", Value=3)]
        XIAOMI = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"A360", Value=4)]
        A360 = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BAIDU", Value=5)]
        BAIDU = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IOS_PRO", Value=6)]
        IOS_PRO = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"QQ", Value=7)]
        QQ = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HUAWEI", Value=8)]
        HUAWEI = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"OPPO", Value=9)]
        OPPO = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ZTE", Value=10)]
        ZTE = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LENOVO", Value=11)]
        LENOVO = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"COOLPAD", Value=12)]
        COOLPAD = 12,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GIONEE", Value=13)]
        GIONEE = 13,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MEIZU", Value=14)]
        MEIZU = 14,
            
        [global::ProtoBuf.ProtoEnum(Name=@"VIVO", Value=15)]
        VIVO = 15,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SAMSUNG", Value=16)]
        SAMSUNG = 16,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IQIYI", Value=17)]
        IQIYI = 17,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PPTV", Value=18)]
        PPTV = 18,
            
        [global::ProtoBuf.ProtoEnum(Name=@"YUKU", Value=19)]
        YUKU = 19,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SINA", Value=20)]
        SINA = 20,
            
        [global::ProtoBuf.ProtoEnum(Name=@"WANDOUJIA", Value=21)]
        WANDOUJIA = 21,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MUZHIWAN", Value=22)]
        MUZHIWAN = 22,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ANZHI", Value=23)]
        ANZHI = 23,
            
        [global::ProtoBuf.ProtoEnum(Name=@"KUGOU", Value=24)]
        KUGOU = 24,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TOUTIAO", Value=25)]
        TOUTIAO = 25,
            
        [global::ProtoBuf.ProtoEnum(Name=@"SOGOU", Value=26)]
        SOGOU = 26,
            
        [global::ProtoBuf.ProtoEnum(Name=@"APPCHINA", Value=27)]
        APPCHINA = 27,
            
        [global::ProtoBuf.ProtoEnum(Name=@"DANGLE", Value=28)]
        DANGLE = 28,
            
        [global::ProtoBuf.ProtoEnum(Name=@"A4399", Value=29)]
        A4399 = 29,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IBUKA", Value=30)]
        IBUKA = 30,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MOMO", Value=31)]
        MOMO = 31,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LETV", Value=32)]
        LETV = 32,
            
        [global::ProtoBuf.ProtoEnum(Name=@"A163", Value=33)]
        A163 = 33,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MM10086", Value=34)]
        MM10086 = 34,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UNICOM", Value=35)]
        UNICOM = 35,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TELECOM", Value=36)]
        TELECOM = 36
    }
    
    /// <summary>
    /// Three states numbered 1 to 3. As with the other enums, 0 or any number outside 1 to 3 can be
    /// cast to VersionStatus without error but names no member, so code that switches on it should
    /// handle other values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"VersionStatus")]
    public enum VersionStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=1)]
        NORMAL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"STOP", Value=2)]
        STOP = 2,
            
        /// <summary>
        /// UPDATE = 3 is the highest value here, so a new member would take 4 unless its number is
        /// chosen to match data already encoded elsewhere.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=3)]
        UPDATE = 3
    }

}

#pragma warning restore CS1591, CS0612, CS3021
#region Designer generated code
#endregion
