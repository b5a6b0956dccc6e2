/*
 * Declares protobuf-net message contracts: one record of player statistics, and several classes
 * whose names share a suffix and differ only in a CS or SC prefix. Two of these classes carry no
 * fields at all. Each optional scalar is kept in a nullable backing field, so "never set" and "set
 * to zero" stay distinct. The public property hides the null behind a default, while a Specified
 * property, a ShouldSerialize method and a Reset method read, drive and clear that presence.
 * CSUpdateHistory nests one PlayerHistoryData as a sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace pritanex.game
{
    /// <summary>
    /// Statistics record with one required field, tag 1, and sixteen optional fields, tags 2 to 17.
    /// Each optional field repeats the same five-member pattern: a nullable backing field, a value
    /// property, a Specified flag, ShouldSerialize and Reset. A field counts as present only once
    /// its property or Specified flag has been set. To add a field, copy the whole pattern and give
    /// it an unused tag number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerHistoryData")]
    public class PlayerHistoryData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required member, so it is a plain int with no presence tracking. It is always written,
        /// even when it still holds 0.
        /// </summary>
        private int _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Null here means the field is absent. Assigning heroTotalLevel = 0 makes it present and
        /// written, which is not the same as leaving it untouched.
        /// </summary>
        private int? _heroTotalLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroTotalLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int heroTotalLevel
        {
            // Readers never see the null. An absent field reads as 0, so callers that must tell
            // absent from zero have to check heroTotalLevelSpecified.
            get { return _heroTotalLevel ?? default(int); }
            set { _heroTotalLevel = value; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from emitting this flag as its own element, and
        /// Browsable(false) hides it from property grids. Serializers still find it through the
        /// Name + Specified naming pattern.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heroTotalLevelSpecified
        {
            get { return _heroTotalLevel != null; }
            set
            {
                // The assignment runs only when the requested presence differs from the current
                // one. If the field is null and the flag is set to true, it stores the getter's
                // default of 0, so the field becomes present as 0. If the field is 7 and the flag
                // is set to false, it becomes null. Setting true on 7, or false on null, changes
                // nothing.
                if (value == (_heroTotalLevel == null))
                    _heroTotalLevel = value ? this.heroTotalLevel : (int?) null;
            }
        }

        /// <summary>
        /// protobuf-net looks for private methods named ShouldSerialize plus the member name and
        /// calls them to decide whether to write the member. Tying it to the Specified flag means
        /// an unset field is left off the wire.
        /// </summary>
        private bool ShouldSerializeheroTotalLevel()
        {
            return heroTotalLevelSpecified;
        }

        /// <summary>
        /// Reset plus the member name is the System.ComponentModel convention for restoring a
        /// property's default. Here that means clearing presence through the Specified setter, not
        /// writing 0.
        /// </summary>
        private void ResetheroTotalLevel()
        {
            heroTotalLevelSpecified = false;
        }

        /// <summary>
        /// Same presence pattern as heroTotalLevel, applied to a double. An absent critRate reads
        /// as 0.0.
        /// </summary>
        private double? _critRate;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"critRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double critRate
        {
            get { return _critRate ?? default(double); }
            set { _critRate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool critRateSpecified
        {
            get { return _critRate != null; }
            set
            {
                // Same guard as the other Specified setters. Turning the flag on for an unset
                // critRate stores 0.0.
                if (value == (_critRate == null))
                    _critRate = value ? this.critRate : (double?) null;
            }
        }

        private bool ShouldSerializecritRate()
        {
            return critRateSpecified;
        }

        private void ResetcritRate()
        {
            critRateSpecified = false;
        }

        private double? _dpsRate;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dpsRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double dpsRate
        {
            // GetValueOrDefault returns the same result as the ?? default form used by the
            // neighbouring getters. Absent reads as 0.0.
            get { return _dpsRate.GetValueOrDefault(); }
            set { _dpsRate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dpsRateSpecified
        {
            get { return _dpsRate != null; }
            set
            {
                if (value == (_dpsRate == null))
                    _dpsRate = value ? this.dpsRate : (double?) null;
            }
        }

        private bool ShouldSerializedpsRate()
        {
            return dpsRateSpecified;
        }

        private void ResetdpsRate()
        {
            dpsRateSpecified = false;
        }

        private double? _critHurtRate;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"critHurtRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double critHurtRate
        {
            get { return _critHurtRate ?? default(double); }
            set { _critHurtRate = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool critHurtRateSpecified
        {
            get { return _critHurtRate != null; }
            set
            {
                if (value == (_critHurtRate == null))
                    _critHurtRate = value ? this.critHurtRate : (double?) null;
            }
        }

        private bool ShouldSerializecritHurtRate()
        {
            return critHurtRateSpecified;
        }

        private void ResetcritHurtRate()
        {
            critHurtRateSpecified = false;
        }

        private double? _goldRate;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goldRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double goldRate
        {
            get { return _goldRate ?? default(double); }
            set { _goldRate = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldRateSpecified
        {
            get { return _goldRate != null; }
            set
            {
                if (value == (_goldRate == null))
                    _goldRate = value ? this.goldRate : (double?) null;
            }
        }

        private bool ShouldSerializegoldRate()
        {
            return goldRateSpecified;
        }

        private void ResetgoldRate()
        {
            goldRateSpecified = false;
        }

        /// <summary>
        /// Held as a long rather than an int, so it can count past int.MaxValue (2,147,483,647).
        /// </summary>
        private long? _totalTap;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"totalTap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long totalTap
        {
            // An absent totalTap reads as 0L.
            get { return _totalTap.GetValueOrDefault(); }
            set { _totalTap = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalTapSpecified
        {
            get { return _totalTap != null; }
            set
            {
                // With the nullable cast, turning the flag off stores null. Turning it on while
                // the field is unset stores 0L.
                if (value == (_totalTap == null))
                    _totalTap = value ? this.totalTap : (long?) null;
            }
        }

        private bool ShouldSerializetotalTap()
        {
            return totalTapSpecified;
        }

        private void ResettotalTap()
        {
            totalTapSpecified = false;
        }

        /// <summary>
        /// Held as a double, so large totals keep their magnitude at the cost of exact integer
        /// precision.
        /// </summary>
        private double? _totalGold;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"totalGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double totalGold
        {
            get { return _totalGold ?? default(double); }
            set { _totalGold = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalGoldSpecified
        {
            get { return _totalGold != null; }
            set
            {
                if (value == (_totalGold == null))
                    _totalGold = value ? this.totalGold : (double?) null;
            }
        }

        private bool ShouldSerializetotalGold()
        {
            return totalGoldSpecified;
        }

        private void ResettotalGold()
        {
            totalGoldSpecified = false;
        }

        /// <summary>
        /// Tags 9 to 12 use the same int pattern. Each reads as 0 when absent and is written only
        /// when present.
        /// </summary>
        private int? _totalMonster;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"totalMonster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalMonster
        {
            get { return _totalMonster ?? default(int); }
            set { _totalMonster = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalMonsterSpecified
        {
            get { return _totalMonster != null; }
            set
            {
                if (value == (_totalMonster == null))
                    _totalMonster = value ? this.totalMonster : (int?) null;
            }
        }

        private bool ShouldSerializetotalMonster()
        {
            return totalMonsterSpecified;
        }

        private void ResettotalMonster()
        {
            totalMonsterSpecified = false;
        }

        private int? _totalBoss;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"totalBoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalBoss
        {
            get { return _totalBoss ?? default(int); }
            set { _totalBoss = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalBossSpecified
        {
            get { return _totalBoss != null; }
            set
            {
                if (value == (_totalBoss == null))
                    _totalBoss = value ? this.totalBoss : (int?) null;
            }
        }

        private bool ShouldSerializetotalBoss()
        {
            return totalBossSpecified;
        }

        private void ResettotalBoss()
        {
            totalBossSpecified = false;
        }

        private int? _totalCrit;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"totalCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalCrit
        {
            get { return _totalCrit ?? default(int); }
            set { _totalCrit = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalCritSpecified
        {
            get { return _totalCrit != null; }
            set
            {
                if (value == (_totalCrit == null))
                    _totalCrit = value ? this.totalCrit : (int?) null;
            }
        }

        private bool ShouldSerializetotalCrit()
        {
            return totalCritSpecified;
        }

        private void ResettotalCrit()
        {
            totalCritSpecified = false;
        }

        private int? _totalQTE;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"totalQTE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalQTE
        {
            get { return _totalQTE ?? default(int); }
            set { _totalQTE = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalQTESpecified
        {
            get { return _totalQTE != null; }
            set
            {
                if (value == (_totalQTE == null))
                    _totalQTE = value ? this.totalQTE : (int?) null;
            }
        }

        private bool ShouldSerializetotalQTE()
        {
            return totalQTESpecified;
        }

        private void ResettotalQTE()
        {
            totalQTESpecified = false;
        }

        /// <summary>
        /// Held as a double even though the name suggests a count. Any value assigned here is kept
        /// as a fractional type.
        /// </summary>
        private double? _totalArtifactCount;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"totalArtifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double totalArtifactCount
        {
            get { return _totalArtifactCount ?? default(double); }
            set { _totalArtifactCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalArtifactCountSpecified
        {
            get { return _totalArtifactCount != null; }
            set
            {
                if (value == (_totalArtifactCount == null))
                    _totalArtifactCount = value ? this.totalArtifactCount : (double?) null;
            }
        }

        private bool ShouldSerializetotalArtifactCount()
        {
            return totalArtifactCountSpecified;
        }

        private void ResettotalArtifactCount()
        {
            totalArtifactCountSpecified = false;
        }

        /// <summary>
        /// Tags 14 and 15 follow the same int pattern as tags 9 to 12.
        /// </summary>
        private int? _totalBoxMonster;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"totalBoxMonster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalBoxMonster
        {
            get { return _totalBoxMonster ?? default(int); }
            set { _totalBoxMonster = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalBoxMonsterSpecified
        {
            get { return _totalBoxMonster != null; }
            set
            {
                if (value == (_totalBoxMonster == null))
                    _totalBoxMonster = value ? this.totalBoxMonster : (int?) null;
            }
        }

        private bool ShouldSerializetotalBoxMonster()
        {
            return totalBoxMonsterSpecified;
        }

        private void ResettotalBoxMonster()
        {
            totalBoxMonsterSpecified = false;
        }

        private int? _totalBox;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"totalBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalBox
        {
            get { return _totalBox ?? default(int); }
            set { _totalBox = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalBoxSpecified
        {
            get { return _totalBox != null; }
            set
            {
                if (value == (_totalBox == null))
                    _totalBox = value ? this.totalBox : (int?) null;
            }
        }

        private bool ShouldSerializetotalBox()
        {
            return totalBoxSpecified;
        }

        private void ResettotalBox()
        {
            totalBoxSpecified = false;
        }

        /// <summary>
        /// Absent reads as 0. The code places no upper or lower bound on the stored value.
        /// </summary>
        private int? _maxPlayerLevel;
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"maxPlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxPlayerLevel
        {
            get { return _maxPlayerLevel ?? default(int); }
            set { _maxPlayerLevel = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maxPlayerLevelSpecified
        {
            get { return _maxPlayerLevel != null; }
            set
            {
                if (value == (_maxPlayerLevel == null))
                    _maxPlayerLevel = value ? this.maxPlayerLevel : (int?) null;
            }
        }

        private bool ShouldSerializemaxPlayerLevel()
        {
            return maxPlayerLevelSpecified;
        }

        private void ResetmaxPlayerLevel()
        {
            maxPlayerLevelSpecified = false;
        }

        /// <summary>
        /// A second long field in this record. An absent value reads as 0L.
        /// </summary>
        private long? _onLineTime;
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"onLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long onLineTime
        {
            get { return _onLineTime ?? default(long); }
            set { _onLineTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool onLineTimeSpecified
        {
            get { return _onLineTime != null; }
            set
            {
                if (value == (_onLineTime == null))
                    _onLineTime = value ? this.onLineTime : (long?) null;
            }
        }

        private bool ShouldSerializeonLineTime()
        {
            return onLineTimeSpecified;
        }

        private void ResetonLineTime()
        {
            onLineTimeSpecified = false;
        }

        /// <summary>
        /// Holds fields found in incoming data that match no declared tag, so they can be kept with
        /// the object and written back out. It starts null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member. The Extensible helper creates the extension object through
        /// the ref argument only when createIfMissing is true, and otherwise may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message holding one required string. Because it is required, it is always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSChangePlayerName")]
    public class CSChangePlayerName : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No default is substituted here, so the getter returns null when nothing was assigned,
        /// unlike the optional string getters further down.
        /// </summary>
        private string _playerName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs a required string with an optional int that uses the same presence pattern as the
    /// statistics record.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCChangePlayerName")]
    public class SCChangePlayerName : global::ProtoBuf.IExtensible
    {
        private string _newPlayerName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"newPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string newPlayerName
        {
            get { return _newPlayerName; }
            set { _newPlayerName = value; }
        }

        /// <summary>
        /// Null means the field is absent. An absent diamond reads as 0 and is not written.
        /// </summary>
        private int? _diamond;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified
        {
            get { return _diamond != null; }
            set
            {
                // Same guard as the others. Enabling the flag on an unset diamond stores 0, and
                // disabling it on a set one clears it to null.
                if (value == (_diamond == null))
                    _diamond = value ? this.diamond : (int?)null;
            }
        }

        private bool ShouldSerializediamond()
        {
            return diamondSpecified;
        }

        private void Resetdiamond()
        {
            diamondSpecified = false;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a PlayerHistoryData as an optional nested message at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSUpdateHistory")]
    public class CSUpdateHistory : global::ProtoBuf.IExtensible
    {
        private PlayerHistoryData _playerHistoryData;
        /// <summary>
        /// DefaultValue(null) marks null as this member's default. Leaving playerHistoryData null
        /// means no tag 1 is written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"playerHistoryData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PlayerHistoryData playerHistoryData
        {
            // Returns the stored reference itself, so changes made through it show up in this
            // message.
            get { return _playerHistoryData; }
            set { _playerHistoryData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no fields besides the extension slot. It serialises to an empty body but still keeps
    /// unknown fields it reads.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCUpdateHistory")]
    public class SCUpdateHistory : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message carrying one required long id, with no optional members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSDeletePlayerID")]
    public class CSDeletePlayerID : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when it is 0.
        /// </summary>
        private long _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty body like SCUpdateHistory. Only the extension slot is present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCDeletePlayerID")]
    public class SCDeletePlayerID : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     /// <summary>
     /// Carries a repeated int list and one optional int.
     /// </summary>
     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSNewPlayerProgress")]
     public class CSNewPlayerProgress : global::ProtoBuf.IExtensible
     {
        /// <summary>
        /// Readonly and created up front, so the list is never null. Deserialising adds entries
        /// into this existing list instead of replacing it, and repeated reads into the same object
        /// keep adding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
         /// <summary>
         /// There is no IsRequired on a repeated member. An empty list writes nothing for tag 1.
         /// </summary>
         [global::ProtoBuf.ProtoMember(1, Name = @"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public global::System.Collections.Generic.List<int> ids
         {
             // Getter only, so callers change the contents with Add or Clear and cannot swap in
             // another list.
             get { return _ids; }
         }

         /// <summary>
         /// Optional int with presence tracking. Absent reads as 0 and is not written.
         /// </summary>
         private int? _addDiamond;
         [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"addDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int addDiamond
         {
             get { return _addDiamond ?? default(int); }
             set { _addDiamond = value; }
         }
         [global::System.Xml.Serialization.XmlIgnore]
         [global::System.ComponentModel.Browsable(false)]
         public bool addDiamondSpecified
         {
             get { return _addDiamond != null; }
             set
             {
                 // Same guard as the other Specified setters. Turning the flag on for an unset
                 // addDiamond stores 0.
                 if (value == (_addDiamond == null))
                     _addDiamond = value ? this.addDiamond : (int?)null;
             }
         }

         private bool ShouldSerializeaddDiamond()
         {
             return addDiamondSpecified;
         }

         private void ResetaddDiamond()
         {
             addDiamondSpecified = false;
         }

         private global::ProtoBuf.IExtension extensionObject;
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     /// <summary>
     /// Holds a single optional int, so the message body can be empty when diamond is never set.
     /// </summary>
     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCNewPlayerProgress")]
     public class SCNewPlayerProgress : global::ProtoBuf.IExtensible
     {
         /// <summary>
         /// Null means absent. Setting diamond to 0 still makes it present and written.
         /// </summary>
         private int? _diamond;
         [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int diamond
         {
             get { return _diamond ?? default(int); }
             set { _diamond = value; }
         }
         [global::System.Xml.Serialization.XmlIgnore]
         [global::System.ComponentModel.Browsable(false)]
         public bool diamondSpecified
         {
             get { return _diamond != null; }
             set
             {
                 if (value == (_diamond == null))
                     _diamond = value ? this.diamond : (int?)null;
             }
         }

         private bool ShouldSerializediamond()
         {
             return diamondSpecified;
         }

         private void Resetdiamond()
         {
             diamondSpecified = false;
         }

         private global::ProtoBuf.IExtension extensionObject;
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     /// <summary>
     /// Message with a required PlatformType value and an optional string.
     /// </summary>
     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSBindAccount")]
     public class CSBindAccount : global::ProtoBuf.IExtensible
     {
         /// <summary>
         /// PlatformType is written with the TwosComplement format, and because it is required it
         /// is always written, even at the enum's zero value.
         /// </summary>
         private PlatformType _platformType;
         [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"platformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public PlatformType platformType
         {
             get { return _platformType; }
             set { _platformType = value; }
         }

         /// <summary>
         /// Null means absent. Unlike the required strings above, this one is optional.
         /// </summary>
         private string _account;
         [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public string account
         {
             // Never returns null: an absent account reads as "", so an empty string and an absent
             // field look the same unless accountSpecified is checked.
             get { return _account ?? ""; }
             set { _account = value; }
         }
         [global::System.Xml.Serialization.XmlIgnore]
         [global::System.ComponentModel.Browsable(false)]
         public bool accountSpecified
         {
             get { return _account != null; }
             set
             {
                 // Turning the flag on while account is null stores the getter's "" and marks it
                 // present as an empty string. Turning it off stores null. Otherwise nothing
                 // changes.
                 if (value == (_account == null))
                     _account = value ? this.account : (string)null;
             }
         }

         private bool ShouldSerializeaccount()
         {
             return accountSpecified;
         }
         private void Resetaccount()
         {
             accountSpecified = false;
         }

         private global::ProtoBuf.IExtension extensionObject;
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     /// <summary>
     /// Message with a required int status and two optional fields that follow the presence
     /// pattern.
     /// </summary>
     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCBindAccount")]
     public class SCBindAccount : global::ProtoBuf.IExtensible
     {
         /// <summary>
         /// Required, so it is always written, including the value 0.
         /// </summary>
         private int _status;
         [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int status
         {
             get { return _status; }
             set { _status = value; }
         }

         /// <summary>
         /// Optional string. Null means absent.
         /// </summary>
         private string _playerName;
         [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public string playerName
         {
             // An absent playerName reads as "". Use playerNameSpecified to tell absent from
             // empty.
             get { return _playerName ?? ""; }
             set { _playerName = value; }
         }
         [global::System.Xml.Serialization.XmlIgnore]
         [global::System.ComponentModel.Browsable(false)]
         public bool playerNameSpecified
         {
             get { return _playerName != null; }
             set
             {
                 if (value == (_playerName == null))
                     _playerName = value ? this.playerName : (string)null;
             }
         }

         private bool ShouldSerializeplayerName()
         {
             return playerNameSpecified;
         }
         private void ResetplayerName()
         {
             playerNameSpecified = false;
         }

         /// <summary>
         /// Optional int. Absent reads as 0 and is not written.
         /// </summary>
         private int? _artifactCount;
         [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"artifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int artifactCount
         {
             get { return _artifactCount ?? default(int); }
             set { _artifactCount = value; }
         }
         [global::System.Xml.Serialization.XmlIgnore]
         [global::System.ComponentModel.Browsable(false)]
         public bool artifactCountSpecified
         {
             get { return _artifactCount != null; }
             set
             {
                 // Enabling the flag on an unset artifactCount stores 0. Disabling it on a set one
                 // clears it to null.
                 if (value == (_artifactCount == null))
                     _artifactCount = value ? this.artifactCount : (int?)null;
             }
         }

         private bool ShouldSerializeartifactCount()
         {
             return artifactCountSpecified;
         }

         private void ResetartifactCount()
         {
             artifactCountSpecified = false;
         }
         /// <summary>
         /// Same unknown-field holder as in every other class here. It is filled only when incoming
         /// data carries tags not declared above.
         /// </summary>
         private global::ProtoBuf.IExtension extensionObject;
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
